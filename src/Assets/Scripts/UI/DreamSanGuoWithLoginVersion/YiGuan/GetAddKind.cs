/*
 * Sends addPress to /sanguo/hospital. It reports addKind, needGold and a Sys_Hospital to whichever
 * of its two possible receivers built it, a HeLiaoGroup or a UIForHosMsg.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace YiGuan{
	public class GetAddKind : NetDataAnalysisBase {
        HeLiaoGroup recvScript;
        UIForHosMsg recvScript1;
        public GetAddKind(HeLiaoGroup script)
        {
            // sysHospital is made in both constructors, so it is already set before the object is
            // handed on.
            sysHospital = new Sys_Hospital();
            recvScript = script;
        }
        public GetAddKind(UIForHosMsg script)
        {
            sysHospital = new Sys_Hospital();
            recvScript1 = script;
        }
        public int addKind{ get; set; }

        public int needGold{ get; set; }

        public Sys_Hospital sysHospital{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/hospital";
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
            // Only one receiver field is set per object, so only one callback fires.
            if(recvScript != null)
            {
                recvScript.RecvNetHospital_GetAddKind(this);
            }
            if(recvScript1 != null)
            {
                recvScript1.RecvNetHospital_GetAddKind(this);
            }
			return true;
		}
	}
}
