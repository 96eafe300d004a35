/*
 * Sends speedRaiseUp to /sanguo/house and passes curGold and curHouseLevel to the UIForHouseMsg
 * that created it.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace House{
	public class SpeedRaiseUp : NetDataAnalysisBase {
        UIForHouseMsg recvScript;
        public SpeedRaiseUp(UIForHouseMsg script){
            recvScript = script;
        }
        public int curGold{ get; set; }

        public int curHouseLevel{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/house";
            }
        }

        public override string[] allparams {
            get {
                return new string[]{"cmd=speedRaiseUp"};
            }
        }

		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue (this);
            if(recvScript != null)
            {
                // This is called after ReadJsonValue, through RecvNetHouse_RaiseSpeedUp, and is
                // skipped when no UIForHouseMsg was supplied.
                recvScript.RecvNetHouse_RaiseSpeedUp(this);
            }
			return true;
		}
	}
}
