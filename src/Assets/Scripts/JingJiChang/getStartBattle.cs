/*
 * Starts an arena battle by sending cmd=startBattle with the own general, opponent user and
 * opponent general IDs. The constructor replaces GamePlayer.Instance.lastEncounter, and own_gene,
 * ene_gene and juben forward to that encounter's force, so reading the reply fills the shared
 * encounter. Analysis then passes juben to AnalysisMsg, runs AnalysisCheck, and calls back
 * UIForJingJiChangTanchu.
 */
using Newtonsoft.Json;
using NetHotel;
using Encounter;

namespace NetJingJiChang
{
	public class GetStartBattle : NetDataAnalysisBase
	{

		private UIForJingJiChangTanchu recvScript;

		/// <summary>
		/// Sent as geneId, playerId and player_gId respectively.
		/// </summary>
		public int ownGenID, otherUserID, otherGenID;

		public int _query;

		public GetStartBattle( UIForJingJiChangTanchu script, int _gID, int _playerId, int _player_gId)
		{
			recvScript = script;
			ownGenID = _gID;
			otherUserID = _playerId;
			otherGenID = _player_gId;
			// This must happen before Analysis, because the forwarding properties write into
			// whatever lastEncounter holds. Building another GetStartBattle in between would swap
			// in a fresh encounter.
			GamePlayer.Instance.lastEncounter = new Encounter.Encounter ();
		}

		public EncouterGeneral[] own_gene {
			get {
				return GamePlayer.Instance.lastEncounter.force.own_gene;
			}
			set {
				GamePlayer.Instance.lastEncounter.force.own_gene=value;
			}
		}

		public EncouterGeneral[] ene_gene {
			get {
				return GamePlayer.Instance.lastEncounter.force.ene_gene;
			}
			set {
				GamePlayer.Instance.lastEncounter.force.ene_gene=value;
			}
		}

		public string[] juben {
			get {
				return GamePlayer.Instance.lastEncounter.force.juben;
			}
			set {
				GamePlayer.Instance.lastEncounter.force.juben=value;
			}
		}

		public int rank {
			get ;
			set ;
		}

		public int curCoin {
			get ;
			set ;
		}

		public int getCoin {
			get ;
			set ;
		}

		public int cmStatus {
			get ;
			set ;
		}

		public int query {
			get ;
			set ;
		}

		public int enemyId {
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
				return new string[4]{
					"cmd=startBattle",
					"geneId=" + ownGenID,
					"playerId=" + otherUserID,
					"player_gId=" + otherGenID
				};
			}
		}

		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue( this ); 		
			// Runs after the read so juben already returns the values read into
			// lastEncounter.force.
			GamePlayer.Instance.lastEncounter.AnalysisMsg( juben );
			AnalysisCheck();
			if( recvScript != null ){
				recvScript.RecvNetJingJiChang_GetStartBattle( this );
			}
			return true;
		}

		#endregion
	}
}
