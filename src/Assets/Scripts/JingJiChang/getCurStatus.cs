/*
 * Defines the arena main-screen handler and the player and logList records used by it and
 * GetBattle. GetCurStatus sends cmd=main to /sanguo/arena and hands itself to UIForJingJiChang
 * after nio.ReadJsonValue and AnalysisCheck. Its remainTime is not stored on the handler. It lives
 * in GamePlayer.Instance.users, so the value set through any instance is shared game-wide.
 */
using Newtonsoft.Json;
using UnityEngine;

namespace NetJingJiChang
{
	public class player
	{
		public player()
		{
			// Strings start empty so name and face are not null before values are assigned.
			this.name = string.Empty;
			this.face = string.Empty;
		}

		public int userId {
			get ;
			set ;
		}

		/**
		 * 
		 * 玩家头像
		 *
		 */
		public string face {
			get ;
			set ;
		}

		public int order {
			get ;
			set ;
		}

		public int level {
			get ;
			set ;
		}

		public string name {
			get ;
			set;
		}
	}

	public class logList
	{
		public logList()
		{
			param = string.Empty;
			log = string.Empty;
			juben = string.Empty;
		}
		public int preTime {
			get ;
			set ;
		}
		public int id {
			get ;
			set ;
		}

		public string log{
			get ;
			set ;
		}

		public int attackid {
			get ;
			set ;
		}

		public int guardid {
			get ;
			set ;
		}

		public int victory {
			get ;
			set ;
		}

		public string param {
			get ;
			set;
		}

		public string juben {
			get ;
			set;
		}
	}

	public class GetCurStatus : NetDataAnalysisBase
	{

		private UIForJingJiChang recvScript;

	
		public GetCurStatus( UIForJingJiChang script )
		{
			recvScript = script;
			// general and a one-element player array are preset so neither is null before the
			// reply is read.
			general = new GeneralView.OneGeneral();
			player = new player[1];
			player[0] = new player();
		}

		public GeneralView.OneGeneral general {
			get ;
			set ;
		}

		public int remainCount {
			get ;
			set ;
		}

		public player[] player{
			get ;
			set ;
		}

		public int rank {
			get ;
			set ;
		}

		public int winCount {
			get ;
			set ;
		}

		public int getScore {
			get ;
			set ;
		}

		/// <summary>
		/// The setter turns a relative time into a deadline on Unity's realtime clock: remainTime
		/// 30 set at realtimeSinceStartup 100 stores 130. The getter returns that stored deadline,
		/// not the time left. The time left is the stored value minus Time.realtimeSinceStartup.
		/// </summary>
		public float remainTime {
			get{
				return GamePlayer.Instance.users.remainTimeMainJJC;
			}
			set {
				GamePlayer.Instance.users.remainTimeMainJJC = value+Time.realtimeSinceStartup;
			}
		}

		public int isGet {
			get ;
			set ;
		}

		public int flag {
			get ;
			set ;
		}
		public int gene_id {
			get ;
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
				return new string[1]{
					"cmd=main"
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{

			nio.ReadJsonValue( this );

			AnalysisCheck();

			if( recvScript != null ){
				recvScript.RecvNetJingJiChang_GetCurStatus( this );
			}
			return true;
		}

		#endregion
	}
}
