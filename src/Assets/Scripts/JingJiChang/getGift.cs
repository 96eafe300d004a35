/*
 * Sends cmd=getGift to /sanguo/arena and hands the handler to
 * UIForJingJiChang.RecvNetJingJiChang_GetGift after nio.ReadJsonValue and AnalysisCheck. It shares
 * most members with GetCurStatus and adds curCoin and gift. The general and a one-element player
 * array are preset so neither is null before a reply is read.
 */
using Newtonsoft.Json;
using NetHotel;
using UnityEngine;
namespace NetJingJiChang
{
	public class GetGift : NetDataAnalysisBase
	{

		private UIForJingJiChang recvScript;

		public GetGift( UIForJingJiChang script)
		{

			recvScript = script;
			this.general = new GeneralView.OneGeneral ();
			this.player = new player [1];
			this.player [0] = new player ();
		}
		public GeneralView.OneGeneral general {
			get ;
			set ;
		}

		/// <summary>
		/// A plain int here. Unlike GetCurStatus.remainTime it does not write to
		/// GamePlayer.Instance.users, so reading this reply leaves the shared arena deadline
		/// unchanged.
		/// </summary>
		public int remainTime {
			get ;
			set ;
		}

		public player[] player{
			get ;
			set ;
		}

		public int remainCount {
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

		public int isGet {
			get ;
			set ;
		}

		public int curCoin {
			get ;
			set ;
		}

		public int flag {
			get ;
			set ;
		}
		public int gift {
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
					"cmd=getGift"
				};
			}
		}

		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue( this );
			AnalysisCheck();
			if( recvScript != null ){
				recvScript.RecvNetJingJiChang_GetGift( this );
			}
			return true;
		}

		#endregion
	}
}
