/*
 * Sends cmd=addPlaceClick to /sanguo/hotel. After nio.ReadJsonValue and AnalysisCheck, it gives
 * the handler, holding needGold and curNum, to ZhaoMuGroupForHotel.RecvNetHotel_ZengJia.
 * addPlaceClick_1 sends the same command for a WuJiangKaGroupForHotel receiver.
 */
using Newtonsoft.Json;
using NetHotel;

namespace NetHotel
{
	public class addPlaceClick : NetDataAnalysisBase
	{
		private ZhaoMuGroupForHotel recvScript;

		public addPlaceClick(ZhaoMuGroupForHotel script)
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
				recvScript.RecvNetHotel_ZengJia( this );
			}
			return true;
		}

		#endregion
	}
}
