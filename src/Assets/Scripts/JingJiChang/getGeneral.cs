/*
 * Sends cmd=updateGeneral to /sanguo/arena, with the general ID given at construction as gID.
 * After nio.ReadJsonValue and AnalysisCheck, it passes the handler, carrying general, flag and
 * reason, to UIForJingJiChang.RecvNetJingJiChang_GetGeneral.
 */
using Newtonsoft.Json;

namespace NetJingJiChang
{
	public class GetGeneral : NetDataAnalysisBase
	{

		private UIForJingJiChang recvScript;

		/// <summary>
		/// The ID sent in allparams. The gID property is a separate member not used to build the
		/// request.
		/// </summary>
		public int genID;

		public GetGeneral(UIForJingJiChang script, int _genID)
		{
			this.reason = string.Empty;
			recvScript = script;
			genID = _genID;
			general = new GeneralView.OneGeneral ();
		}

		public int gID {
			get ;
			set ;
		}

		public GeneralView.OneGeneral general {
			get ;
			set ;
		}

		public int flag {
			get ;
			set ;
		}

		public string reason {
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
				return new string[2]{
					"cmd=updateGeneral",
					"gID=" + genID
				};
			}
		}

		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue( this );
			AnalysisCheck();
			if( recvScript != null ){
				recvScript.RecvNetJingJiChang_GetGeneral( this );
			}
			return true;
		}

		#endregion
	}
}
