/*
 * Sends raisePress to /sanguo/hospital and passes needTime, curCoin and needLevelGold to whichever
 * receiver built the object, a NormalGroupForHos or a UIForHosMsg.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace YiGuan{
	public class RaiseLevel : NetDataAnalysisBase {
        NormalGroupForHos recvScript;
        UIForHosMsg recvScript1;
        /// <summary>
        /// Each constructor sets one receiver and leaves the other null.
        /// </summary>
        public RaiseLevel(NormalGroupForHos script){
            recvScript = script;
        }
        public RaiseLevel(UIForHosMsg script){
            recvScript1 = script;
        }

        public int needTime{ get; set; }

        public int curCoin{ get; set; }

        public int needLevelGold{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/hospital";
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
            // Both null checks run, but with one field unset, only the receiver that created the
            // object hears about the reply.
            if(recvScript != null)
            {
                recvScript.RecvNetHospital_RaiseLevel(this);
            }
            if(recvScript1 != null)
            {
                recvScript1.RecvNetHospital_RaiseLevel(this);
            }

			return true;
		}
	}
}
