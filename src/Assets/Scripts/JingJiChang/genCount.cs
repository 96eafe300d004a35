/*
 * Sends cmd=useGold to /sanguo/arena. After nio.ReadJsonValue and AnalysisCheck, the handler with
 * curGold, remainCount, cmStatus and flag goes to
 * UIForJingJiChangAddCount.RecvNetJingJiChang_GetGold. GetGold declares its own int flag property
 * rather than assigning one from a separate object as the Kind-based hotel handlers do.
 */
using Newtonsoft.Json;

namespace NetJingJiChang
{
	public class GetGold : NetDataAnalysisBase
	{

		private UIForJingJiChangAddCount recvScript;
		
		public GetGold( UIForJingJiChangAddCount script )
		{
			recvScript = script;
		}

		public int curGold {
			get ;
			set ;
		}
		
		public int remainCount {
			get ;
			set ;
		}

		public int cmStatus {
			get ;
			set ;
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
					"cmd=useGold"
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue( this );
			AnalysisCheck();
			if( recvScript != null ){
				recvScript.RecvNetJingJiChang_GetGold( this );
			}
			return true;
		}

		#endregion
	}
}
