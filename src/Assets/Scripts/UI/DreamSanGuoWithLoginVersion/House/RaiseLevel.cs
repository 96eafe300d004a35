/*
 * Sends raisePress to /sanguo/house and passes needTime, curCoin and needLevelGold to whichever
 * receiver built the object, a NormalGroupForVil or a UIForHouseMsg.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace House{
	public class RaiseLevel : NetDataAnalysisBase {
        NormalGroupForVil recvScript;
        UIForHouseMsg recvScript1;
        /// <summary>
        /// Each constructor fills one receiver field and leaves the other null.
        /// </summary>
        public RaiseLevel(NormalGroupForVil script){
            recvScript = script;
        }
        public RaiseLevel(UIForHouseMsg script){
            recvScript1 = script;
        }

        public int needTime{ get; set; }

        public int curCoin{ get; set; }

        public int needLevelGold{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/house";
            }
        }

        public override string[] allparams {
            get {
                return new string[]{"cmd=raisePress"};
            }
        }

		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue (this);
            // Both checks run in turn, but since one field is null, only the matching receiver is
            // called.
            if(recvScript != null)
            {
                recvScript.RecvNetHouse_RaiseLevel(this);
            }
            if(recvScript1 != null)
            {
                recvScript1.RecvNetHouse_RaiseLevel(this);
            }

			return true;
		}
	}
}
