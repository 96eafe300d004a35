/*
 * Sends cmd=raiseCountTimeComplete to /sanguo/hotel. After nio.ReadJsonValue and AnalysisCheck, it
 * delivers the handler, with its needTime member, to Hotel.NetHotel_RecvUpdateDateHotel.
 */
using Newtonsoft.Json;

namespace NetHotel
{
	public class UpdateDateHotel : NetDataAnalysisBase
	{
		private Hotel recvScript;
		
		public UpdateDateHotel (Hotel script)
		{
			recvScript = script;
		}
		
		#region status
		public int needTime {
			get ;
			set ;
		}
		#endregion
		
		#region implemented abstract members of NetDataAnalysisBase
		
		public override string url {
			get {
				return NetDataAnalysisBase.urlbase + "/sanguo/hotel";
			}
		}
		
		public override string[] allparams {
			get {
				return new string[1] {
					"cmd=raiseCountTimeComplete"
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			// Analysis always returns true; the outcome travels through the handler's members, not
			// the return value.
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if( recvScript != null ){
				recvScript.NetHotel_RecvUpdateDateHotel( this );
			}
			return true;
		}
		
		#endregion
	}
}
