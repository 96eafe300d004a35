/*
 * Sends addQuantity, with no other parameters, to /sanguo/house and hands curPop, quantity and
 * remainTime to the FolkHouse that created it.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace House{
	public class AddQuantity : NetDataAnalysisBase {
        FolkHouse recvScript;
        public AddQuantity(FolkHouse script){
            recvScript = script;
        }
		public int curPop{ get; set; }

		public int quantity{ get; set; }

        public int remainTime{ get; set; }

		public override string url {
			get {
                return NetDataAnalysisBase.urlbase + "/sanguo/house";
			}
		}

		public override string[] allparams {
			get {
				return new string[]{"cmd=addQuantity"};
			}
		}

		public override bool Analysis (NetIO nio)
		{
			// The FolkHouse is called right after ReadJsonValue, and not at all if it is null.
			nio.ReadJsonValue (this);
            if(recvScript != null)
            {
                recvScript.RecvNetHouse_AddQuantity(this);
            }
			return true;
		}
	}
}
