/*
 * Sends raiseCountTimeComplete to /sanguo/house. It passes the needed and current level and coin,
 * house level, getPop and remainTime to a FolkHouse.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace House{
	public class UpdateDataHouse : NetDataAnalysisBase {
        FolkHouse recvScript;
        public UpdateDataHouse(FolkHouse script){
            recvScript = script;
        }
        public int needLevel{ get; set; }

        public int needCoin{ get; set; }

        public int curLevel{ get; set; }

        public int curCoin{ get; set; }

        public int curHouseLevel{ get; set; }

        public int getPop{ get; set; }

        public int remainTime{ get; set; } 

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/house";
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
			// The FolkHouse callback follows ReadJsonValue and is skipped if no FolkHouse was
			// supplied.
			nio.ReadJsonValue (this);
            if(recvScript != null)
            {
                recvScript.RecvNetHouse_UpdateDataHouse(this);
            }
			return true;
		}
	}
}
