/*
 * Sends addSubPress to /sanguo/hospital with a kind taken from the HeLiaoKa's heliaoIndex. It
 * returns addTime, curCoin and curInjured to that same HeLiaoKa.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace YiGuan{
	public class AddNormal : NetDataAnalysisBase {

        HeLiaoKa recvScript;
        public AddNormal(HeLiaoKa script){
            recvScript = script;
        }
        public int addTime{ get; set; }

        public int curCoin{ get; set; }

        public int curInjured{ get; set; }
        string _kind;

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/hospital";
            }
        }

        public override string[] allparams {
            get {
                // heliaoIndex is read at the moment allparams is built; index 1 gives
                // cmd=addSubPress, kind=1.
                return new string[]{"cmd=addSubPress","kind="+recvScript.heliaoIndex.ToString()};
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
