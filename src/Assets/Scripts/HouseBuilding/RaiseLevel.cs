/*
 * Sends cmd=raisePress to /sanguo/hotel. After nio.ReadJsonValue and AnalysisCheck, the handler
 * with its curCoin and remainTime members goes to NormalGroupForHotel.RecvNetHotel_RaiseLevel.
 */
using Newtonsoft.Json;

namespace NetHotel
{
	public class RaiseLevel : NetDataAnalysisBase
	{
		private NormalGroupForHotel recvScript;

		public RaiseLevel(NormalGroupForHotel script)
		{
			recvScript = script;
		}

		#region status

		public int curCoin {
			get;
			set;
		}

		/// <summary>
		/// This is the only double member among the hotel handlers here; the others use int.
		/// </summary>
		public double remainTime {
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
					"cmd=raisePress"
				};
			}
		}

		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if( recvScript != null ){
				recvScript.RecvNetHotel_RaiseLevel( this );
			}
			return true;
		}

		#endregion
	}
}
