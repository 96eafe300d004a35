/*
 * Sends cmd=increaseGeneralMax to /sanguo/hotel. After nio.ReadJsonValue and AnalysisCheck, it
 * hands the handler with curGold, curGeneralNum, maxGeneralNum and reason to
 * ZhaoMuGroupForHotel.RecvNetHotel_IncreaseGeneralMax.
 */
using Newtonsoft.Json;

namespace NetHotel
{
	public class IncreaseGeneralMax : NetDataAnalysisBase
	{
		private ZhaoMuGroupForHotel recvScript;

		public IncreaseGeneralMax (ZhaoMuGroupForHotel script)
		{
			recvScript = script;
		}

		#region status

		public int curGold {
			get;
			set;
		}

		public int curGeneralNum {
			get;
			set;
		}
		
		public int maxGeneralNum {
			get;
			set;
		}
		
		/// <summary>
		/// Declared as int here, while Kind and GetGeneral declare reason as a string.
		/// </summary>
		public int reason {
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
					"cmd=increaseGeneralMax"
				};
			}
		}

		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue( this );
			AnalysisCheck();
			if( recvScript != null ){
				recvScript.RecvNetHotel_IncreaseGeneralMax(this);
			}
			return true;
		}

		#endregion
	}
}
