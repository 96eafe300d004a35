/*
 * Sends raisePress to /sanguo/arrowtower and passes needTime, curCoin and status to the
 * UIForJianTa that created it.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace JianTa{
	public class RaiseLevel : NetDataAnalysisBase {
        UIForJianTa recvScript;
        public RaiseLevel(UIForJianTa script){
            recvScript = script;
        }

        public int needTime{ get; set; }

        public int curCoin{ get; set; }


        public int status{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/arrowtower";
            }
        }

        public override string[] allparams {
            get {
                // raisePress is also the command used on /sanguo/house and /sanguo/hospital; the
                // url alone selects the tower.
                return new string[]{"cmd=raisePress"};
            }
        }

		public override bool Analysis (NetIO nio)
		{
			// The callback is skipped when the receiver is null.
			nio.ReadJsonValue (this);
            if(recvScript != null)
            {
                recvScript.RecvJianTa_RaiseLevel(this);
            }

			return true;
		}
	}
}
