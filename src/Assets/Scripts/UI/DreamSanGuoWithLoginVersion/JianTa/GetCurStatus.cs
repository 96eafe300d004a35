/*
 * Sends cmd=main to /sanguo/arrowtower. It delivers the current and required government level and
 * coin, tower level, current and next attack, remaining time, status and ismaxlevel to a
 * UIForJianTa.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace JianTa{
	public class GetCurStatus : NetDataAnalysisBase {
        UIForJianTa recvScript;
        public GetCurStatus(UIForJianTa script){
            recvScript = script;
        }
        public int needGovLevel{ get; set; }

        public int needCoin{ get; set; }

        public int remainTime{ get; set; } 

        public int curArrowtowerLevel{ get; set; }
        public int curCoin{ get; set; }

        public int curGovLevel{ get; set; }

        public int curAttack{ get; set; }

        public int nextAttack{ get; set; }

        public int status{ get; set; }

        public int ismaxlevel{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/arrowtower";
            }
        }

        public override string[] allparams {
            get {
                // The house and hospital requests send the same command, main; only the
                // /sanguo/arrowtower path in url tells this one apart.
                return new string[]{"cmd=main"};
            }
        }

		public override bool Analysis (NetIO nio)
		{
			// The receiver is called directly after ReadJsonValue when it is not null.
			nio.ReadJsonValue (this);
            if(recvScript != null)
            {
                recvScript.RecvJianTa_GetCurStatus(this);
			}
			return true;
		}
	}
}
