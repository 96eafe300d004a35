/*
 * Sends cmd=speedRaiseClick to /sanguo/hotel. After nio.ReadJsonValue and AnalysisCheck, it hands
 * the handler, whose needGold member is left for the receiver, to
 * NormalGroupForHotel.RecvNetHotel_Jiasushengji. SpeedRaiseUp sends cmd=speedRaiseUp to the same
 * receiver type.
 */
using Newtonsoft.Json;

namespace NetHotel
{
	public class speedRaiseClick : NetDataAnalysisBase
	{
		private NormalGroupForHotel recvScript;

		public speedRaiseClick (NormalGroupForHotel script)
		{
			recvScript = script;
		}

		#region status

		public int needGold {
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
					"cmd=speedRaiseClick"
				};
			}
		}

		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if( recvScript != null ){
				recvScript.RecvNetHotel_Jiasushengji( this );
			}			
			return true;
		}

		#endregion
	}
}
