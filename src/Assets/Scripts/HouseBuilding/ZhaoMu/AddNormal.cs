/*
 * Sends cmd=addSubPress to /sanguo/hotel with the receiver's wujiangIndex as kind. It then gives
 * the handler, holding curGold, curCoin, curGeneralNum and maxGeneralNum, to
 * WuJiangKaGroupForHotel.RecvAddNormal.
 */
using Newtonsoft.Json;
using NetHotel;

namespace NetHotel
{
	public class AddNormal : NetDataAnalysisBase
	{
		private WuJiangKaGroupForHotel recvScript;

		public AddNormal(WuJiangKaGroupForHotel script)
		{
			recvScript = script;
		}

		#region status

		public int curGold {
			get;
			set;
		}
		
		public int curCoin {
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

		#endregion

		#region implemented abstract members of NetDataAnalysisBase

		public override string url {
			get {
				return NetDataAnalysisBase.urlbase + "/sanguo/hotel";
			}
		}
		
		public override string[] allparams {
			// wujiangIndex is read when allparams is evaluated, so the index current at request
			// time is the one sent.
			get {
				return new string[2] {
					"cmd=addSubPress",
					"kind=" + recvScript.wujiangIndex
				};
			}
		}

		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if( recvScript != null ){
				recvScript.RecvAddNormal( this );
			}
			return true;
		}



		#endregion
	}
}
