/*
 * Loads the camp main view with cmd=main and hands the reply, once read into this object, to
 * RecvNetZhenYingZhan_GetCurStatus after AnalysisCheck.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetZhenYingZhan
{
	public class GetCurStatus:NetDataAnalysisBase
	{
		private UIForZhenYingZhan recvScript;
		
		public GetCurStatus (UIForZhenYingZhan script)
		{
			recvScript = script;
			reason = string.Empty;
		}
		
		public int dragon { get; set; }
		public int tiger { get; set; }
		public int winner { get; set; }
		public int mark { get; set; }
		public int camp { get; set; }
		public int is_get { get; set; }
		public int flag { get; set; }
		public string reason { get; set; }
		
		/// <summary>
		/// The value is stored on GamePlayer.Instance.users, not here. The setter turns a remaining
		/// time into a deadline on Unity's realtime clock: setting 120 when
		/// Time.realtimeSinceStartup is 30 stores 150, and the getter then returns 150, not 120.
		/// </summary>
		public float surplusTime {
			get{ return GamePlayer.Instance.users.surplusTimeCamp; }

			set{ GamePlayer.Instance.users.surplusTimeCamp = value + Time.realtimeSinceStartup; }
		}
		
		public override string url {
			get {
				return urlbase + "/sanguo/camp";
			}
		}
		
		public override string[] allparams
		{
			get {
				return new string[] {
					"cmd=main"
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
        {
			nio.ReadJsonValue<GetCurStatus> (this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RecvNetZhenYingZhan_GetCurStatus(this);
			}
			
			return true;
        }
	}
}
