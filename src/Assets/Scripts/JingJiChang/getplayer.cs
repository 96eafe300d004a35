/*
 * Asks /sanguo/arena for one player's details with cmd=playerClick and the user ID given at
 * construction. After nio.ReadJsonValue and AnalysisCheck, it passes the handler, holding face,
 * name, level, rank, team and gID, to UIForJingJiChangTanchu.RecvNetJingJiChang_GetPlayer.
 */
using Newtonsoft.Json;

namespace NetJingJiChang
{
	public class GetPlayer : NetDataAnalysisBase
	{

		private UIForJingJiChangTanchu recvScript;

		/// <summary>
		/// The ID sent as uID=. The uID property is a separate member not used to build the
		/// request.
		/// </summary>
		public int _uID;

		public GetPlayer(UIForJingJiChangTanchu script, int uID_send)
		{
			recvScript = script;
			// Strings start empty so face and name are not null before values are assigned.
			face = string.Empty;
			name = string.Empty;
			_uID = uID_send;
		}

		public int flag {
			get ;
			set ;
		}
		
		public int uID {
			get ;
			set ;
		}

		public string face {
			get ;
			set ;
		}

		public string name {
			get ;
			set ;
		}
		
		public int level {
			get ;
			set ;
		}

		public int rank {
			get ;
			set ;
		}

		public int team {
			get;
			set;
		}

		public int gID {
			get;
			set;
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
					"cmd=playerClick",
					"uID=" + _uID
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue( this );
			AnalysisCheck();
			if( recvScript != null ){
				recvScript.RecvNetJingJiChang_GetPlayer( this );
			}
			return true;
		}

		#endregion
	}
}
