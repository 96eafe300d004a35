/*
 * Sends speedRaiseUp to /sanguo/hospital and passes curGold and curHospitalLevel to the
 * UIForHosMsg that created it.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace YiGuan{
	public class SpeedRaiseUp : NetDataAnalysisBase {
        UIForHosMsg recvScript;
        public SpeedRaiseUp(UIForHosMsg script){
            recvScript = script;
        }
        public int curGold{ get; set; }

        public int curHospitalLevel{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/hospital";
            }
        }

        public override string[] allparams {
            get {
                return new string[]{"cmd=speedRaiseUp"};
            }
        }

		public override bool Analysis (NetIO nio)
		{
			// The callback, RecvNetHospital_RaiseSpeedUp, runs after ReadJsonValue and only when a
			// UIForHosMsg was supplied.
			nio.ReadJsonValue (this);
            if(recvScript != null)
            {
                recvScript.RecvNetHospital_RaiseSpeedUp(this);
            }
			return true;
		}
	}
}
