/*
 * Sends cmd=freshCoin to /sanguo/hotel and reads the reply into a Kind. The Kind's flag is copied
 * onto the handler before AnalysisCheck, and the Kind is passed to
 * ZhaoMuGroupForHotel.RecvNetHotel_GetAddKind.
 */
using Newtonsoft.Json;
using NetHotel;


namespace NetHotel
{
	public class FreshCoin : NetDataAnalysisBase
	{
		private Kind kind;

		private ZhaoMuGroupForHotel recvScript;

		public FreshCoin(ZhaoMuGroupForHotel script)
		{
			this.kind = new Kind();
			recvScript = script;
		}

		#region status

		public int reason {
			get ;
			set ;
		}

		/// <summary>
		/// Not set in Analysis. The value read for the refresh cost lives on kind.FreshNeedCoin,
		/// and that Kind is what the receiver gets.
		/// </summary>
		public int FreshNeedCoin {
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
					"cmd=freshCoin"
				};
			}
		}

		public override bool Analysis (NetIO nio)
		{			
			nio.ReadJsonValue(this.kind);
			this.flag = this.kind.flag;
			AnalysisCheck();
			if( recvScript != null ){
				recvScript.RecvNetHotel_GetAddKind( kind );
			}
			return true;
		}

		#endregion
	}
}
