/*
 * Sends the same cmd=addPlaceClick request to /sanguo/hotel as addPlaceClick, with the same
 * needGold and curNum members. After nio.ReadJsonValue and AnalysisCheck, the handler is delivered
 * to WuJiangKaGroupForHotel.RecvNetHotel_Wujiangweiman instead, so one command serves two receiver
 * types.
 */
using Newtonsoft.Json;
using NetHotel;

namespace NetHotel
{
	public class addPlaceClick_1 : NetDataAnalysisBase
	{
		private WuJiangKaGroupForHotel recvScript;

		public addPlaceClick_1(WuJiangKaGroupForHotel script)
		{
			recvScript = script;
		}

		#region status

		public int needGold {
			get;
			set;
		}

		public int curNum {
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
					"cmd=addPlaceClick"
				};
			}
		}

		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if (null != recvScript)
			{
				recvScript.RecvNetHotel_Wujiangweiman( this );
			}
			return true;
		}

		#endregion
	}
}
