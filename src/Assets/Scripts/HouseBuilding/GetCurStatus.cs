/*
 * Requests cmd=main from /sanguo/hotel and hands the handler to NormalGroupForHotel once
 * nio.ReadJsonValue and AnalysisCheck have run. Its five int properties are the members left for
 * the receiver to read, and they start at 0.
 */
using Newtonsoft.Json;

namespace NetHotel
{
	public class GetCurStatus : NetDataAnalysisBase
	{
		private NormalGroupForHotel recvScript;

		public GetCurStatus (NormalGroupForHotel script)
		{
			recvScript = script;
		}

		#region status

		public int needLevel {
			get;
			set;
		}

		public int needCoin {
			get;
			set;
		}

		public int updateLeftTime {
			get;
			set;
		}

		public int curHotelLevel {
			get;
			set;
		}

		public int free_times {
			get ;
			set;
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
					"cmd=main"
				};
			}
		}

		public override bool Analysis (NetIO nio)
		{
			// The order is read, then AnalysisCheck, then the callback, so the receiver only sees
			// the handler after both have run.
			nio.ReadJsonValue( this );
			AnalysisCheck();
			if( recvScript != null ){
				recvScript.RecvNetHotel_GetCurStatus( this );
			}
			return true;
		}

		#endregion
	}
}
