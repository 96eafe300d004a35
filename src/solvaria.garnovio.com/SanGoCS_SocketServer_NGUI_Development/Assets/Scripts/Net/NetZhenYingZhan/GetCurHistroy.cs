/*
 * Requests camp history with cmd=clickHistory. It has nio read the reply into this object, runs
 * AnalysisCheck and hands the object to RecvNetZhenYingZhan_GetCurHistroy.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetZhenYingZhan
{
    public class GetCurHistroy : NetDataAnalysisBase
    {
		private UIForZhenYingZhan recvScript;
		
		public GetCurHistroy (UIForZhenYingZhan script)
		{
			recvScript = script;
			// tenData starts as a one-element array holding an entry whose fields are all 0, so it
			// is non-null before the reply is read.
			tenData = new tenData[1];
			tenData[0] = new tenData();
			reason = string.Empty;
		}
		
		public int flag { get; set; }

		public tenData[] tenData { get; set; }
		
		public string reason { get; set; }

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
					"cmd=clickHistory"
				};
            }
        }

        public override bool Analysis(NetIO nio)
        {
			nio.ReadJsonValue<GetCurHistroy> (this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RecvNetZhenYingZhan_GetCurHistroy(this);
			}
			
			return true;
        }
    }

}
