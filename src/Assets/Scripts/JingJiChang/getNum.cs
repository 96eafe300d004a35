/*
 * Sends cmd=clickGold to /sanguo/arena with no other parameters. After nio.ReadJsonValue and
 * AnalysisCheck, it delivers the handler, with needGold and flag, to
 * UIForJingJiChang.RecvNetJingJiChang_GetNum.
 */
using Newtonsoft.Json;


namespace NetJingJiChang
{
	public class GetNum : NetDataAnalysisBase
	{
		private UIForJingJiChang recvScript;

		public GetNum(UIForJingJiChang script)
		{
			recvScript = script;
		}
	
		public int needGold {
			get ;
			set; 
		}

		public int flag {
			get ;
			set ;
		}

		#region implemented abstract members of NetDataAnalysisBase
		public override string url {
			get {
				return NetDataAnalysisBase.urlbase + "/sanguo/arena";
			}
		}
		
		public override string[] allparams{
			get {
				return new string[1]{
					"cmd=clickGold"
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{		
			nio.ReadJsonValue( this );
			AnalysisCheck();
			if( recvScript != null ){
				recvScript.RecvNetJingJiChang_GetNum( this );
			}
			return true;
		}

		#endregion
	}
}
