/*
 * Sends speedUpPress to /sanguo/house and passes curGold to the UIForHouseMsg that created it,
 * through RecvNetHouse_SpeedUp.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace House{
	public class SpeedUpPress : NetDataAnalysisBase {
        UIForHouseMsg recvScript;
        public SpeedUpPress(UIForHouseMsg script){
            recvScript = script;
        }
        public int curGold{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/house";
            }
        }

        public override string[] allparams {
            get {
                return new string[]{"cmd=speedUpPress"};
            }
        }

		public override bool Analysis (NetIO nio)
		{
			// Reading comes first, so the receiver sees whatever ReadJsonValue left in curGold;
			// with a null receiver there is no callback.
			nio.ReadJsonValue (this);
            if(recvScript != null)
            {
                recvScript.RecvNetHouse_SpeedUp(this);
            }
			return true;
		}
	}
}
