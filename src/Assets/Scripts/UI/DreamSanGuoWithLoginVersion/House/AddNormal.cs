/*
 * Sends addSubPress to /sanguo/house with a kind taken from the MinJuKa's minjuIndex. It returns
 * addTime, curFood and speedGold to that same MinJuKa.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace House{
	public class AddNormal : NetDataAnalysisBase {
        MinJuKa recvScript;
        public AddNormal(MinJuKa script){
            recvScript = script;
        }
        public int addTime{ get; set; }

        public int curFood{ get; set; }

        public int speedGold{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/house";
            }
        }

        public override string[] allparams {
            get {
                // kind is read from recvScript each time allparams is built, so it reflects
                // minjuIndex at send time; index 2 gives cmd=addSubPress, kind=2.
                return new string[]{"cmd=addSubPress","kind="+recvScript.minjuIndex.ToString()};
            }
        }

		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue (this);
            if(recvScript != null)
            {
                recvScript.RecvAddNormal(this);
            }

			return true;
		}
	}
}
