/*
 * Sends raiseCountTimeComplete to /sanguo/hospital. It passes the needed and current level and
 * coin, hospital level, getSol and remainTime to a Hospital.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace YiGuan{
	public class UpdateDataHospital : NetDataAnalysisBase {
        Hospital recvScript;
        public UpdateDataHospital(Hospital script){
            recvScript = script;
        }
        public int needLevel{ get; set; }

        public int needCoin{ get; set; }

        public int curLevel{ get; set; }

        public int curCoin{ get; set; }

        public int curHospitalLevel{ get; set; }

        public int getSol{ get; set; }

        public int remainTime{ get; set; } 

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/hospital";
            }
        }

        public override string[] allparams {
            get {
                // Only the command is sent; no ID goes with it.
                return new string[]{"cmd=raiseCountTimeComplete"};
            }
        }

		public override bool Analysis (NetIO nio)
		{
			// The Hospital callback follows ReadJsonValue and is skipped when no Hospital was
			// supplied.
			nio.ReadJsonValue (this);
            if(recvScript != null)
            {
                recvScript.RecvNetHospital_UpdateDataHospital(this);
            }
			return true;
		}
	}
}
