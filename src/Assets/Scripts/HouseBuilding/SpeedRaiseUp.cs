/*
 * Sends cmd=speedRaiseUp to /sanguo/hotel. After nio.ReadJsonValue and AnalysisCheck, it passes
 * the handler carrying curHotelLevel and curGold to NormalGroupForHotel.NetHotel_SpeedRaiseUp.
 */
using Newtonsoft.Json;

namespace NetHotel
{
	public class SpeedRaiseUp : NetDataAnalysisBase
	{
		private NormalGroupForHotel recvScript;

		public SpeedRaiseUp (NormalGroupForHotel script)
		{
			recvScript = script;
		}

		#region status

		public int curHotelLevel {
			get;
			set;
		}

		public int curGold {
			get;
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
					"cmd=speedRaiseUp"
				};
			}
		}

		public override bool Analysis (NetIO nio)
		{
			// The receiver is optional. With a null script the reply is still read and checked,
			// and only the callback is skipped.
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if( recvScript != null ){
				recvScript.NetHotel_SpeedRaiseUp( this );
			}
			return true;
		}

		#endregion
	}
}
