/*
 * Sends addPress to /sanguo/house. It reports addKind, needGold and a Sys_House to whichever of
 * its two possible receivers built it, a MinJuGroup or a UIForHouseMsg.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace House{
	public class GetAddKind : NetDataAnalysisBase {
        MinJuGroup recvScript;
        UIForHouseMsg recvScript1;
        public GetAddKind(MinJuGroup script)
        {
            // sysHouse is created up front in both constructors, so it is already set when the
            // object is handed on.
            sysHouse = new Sys_House();
            recvScript = script;
        }
        public GetAddKind(UIForHouseMsg script)
        {
            sysHouse = new Sys_House();
            recvScript1 = script;
        }
        public int addKind{ get; set; }

        public int needGold{ get; set; }

        public Sys_House sysHouse{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/house";
            }
        }

        public override string[] allparams {
            get {
                return new string[]{"cmd=addPress"};
            }
        }

		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue (this);
            // Each constructor sets only one receiver, so only one of these two callbacks fires
            // for a given object.
            if(recvScript != null)
            {
                recvScript.RecvNetHouse_GetAddKind(this);
            }
            if(recvScript1 != null)
            {
                recvScript1.RecvNetHouse_GetAddKind(this);
            }
			return true;
		}
	}
}
