/*
 * Sends addQuantity, with no other parameters, to /sanguo/hospital and passes curSol, quantity and
 * injured to the Hospital that created it.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace YiGuan{
	public class AddQuantity : NetDataAnalysisBase {
        Hospital recvScript;
        public AddQuantity(Hospital script){
            recvScript = script;
        }
        public int curSol{ get; set; }

        public int quantity{ get; set; }

        public int injured{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/hospital";
            }
        }

        public override string[] allparams {
            get {
                return new string[]{"cmd=addQuantity"};
            }
        }

		public override bool Analysis (NetIO nio)
		{
			// The Hospital callback follows ReadJsonValue, so it sees whatever that call left in
			// the three numbers; it is skipped if no Hospital was supplied.
			nio.ReadJsonValue (this);
            if(recvScript != null)
            {
                recvScript.RecvNetHospital_AddQuantity(this);
            }
			return true;
		}
	}
}
