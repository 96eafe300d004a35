/*
 * Sends speedUpPress to /sanguo/hospital and passes curGold to the UIForHosMsg that created it,
 * through RecvNetHospital_SpeedUp.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace YiGuan{
	public class SpeedUpPress : NetDataAnalysisBase {
        UIForHosMsg recvScript;
        public SpeedUpPress(UIForHosMsg script){
            recvScript = script;
        }
        public int curGold{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/hospital";
            }
        }

        public override string[] allparams {
            get {
                return new string[]{"cmd=speedUpPress"};
            }
        }

		public override bool Analysis (NetIO nio)
		{
			// ReadJsonValue runs before the callback; with no UIForHosMsg, the reply is read but
			// not passed on.
			nio.ReadJsonValue (this);
            if(recvScript != null)
            {
                recvScript.RecvNetHospital_SpeedUp(this);
            }
			return true;
		}
	}
}
