/*
 * Sends cmd=integral to the camp endpoint. It has nio read the reply into this object, runs
 * AnalysisCheck and passes the object to RecvNetZhenYingZhan_GetIntegral.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetZhenYingZhan
{
    public class GetIntegral : NetDataAnalysisBase
    {
		private UIForZhenYingZhan recvScript;
		
		public GetIntegral (UIForZhenYingZhan script)
		{
			reason = string.Empty;
			head = string.Empty;
			name = string.Empty;
			recvScript = script;
			// markList starts with one default entry, and head, name and reason start empty, so
			// none of them is null before a reply is read.
			markList = new markList[1];
			markList[0] = new markList();
		}
		
		public int rank { get; set; }

		public markList[] markList { get; set; }

		public string head { get; set; }

		public string name { get; set; }

		/// <summary>
		/// camp here is an int, while each markList entry holds camp as a bool.
		/// </summary>
		public int camp { get; set; }

		public int mark { get; set; }
		
		public string reason { get; set; }
		
		public int flag { get; set; }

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
					"cmd=integral"
				};
            }
        }

        public override bool Analysis(NetIO nio)
        {
			nio.ReadJsonValue<GetIntegral> (this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RecvNetZhenYingZhan_GetIntegral(this);
			}
			
			return true;
        }
    }

}
