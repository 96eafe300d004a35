/*
 * Sends cmd=retrieve to the camp endpoint, has nio read the reply into this object, runs
 * AnalysisCheck and passes it to RecvNetZhenYingZhan_GetCurRetrieve; the only property this class
 * declares is needGold.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetZhenYingZhan
{
    public class GetCurRetrieve : NetDataAnalysisBase
    {
		private UIForDuizhenGroup recvScript;
		
		public GetCurRetrieve (UIForDuizhenGroup script)
        {
			recvScript = script;
		}
		
		public int needGold { get; set; }
		
        public override string url
        {
            get
            {
                return urlbase + "/sanguo/camp";
            }
        }

        public override string[] allparams
        {
            get
            {
				return new string[] {
					"cmd=retrieve"
				};
            }
        }

        public override bool Analysis(NetIO nio)
        {
			nio.ReadJsonValue<GetCurRetrieve> (this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RecvNetZhenYingZhan_GetCurRetrieve(this);
			}
			
			return true;
        }
    }
}
