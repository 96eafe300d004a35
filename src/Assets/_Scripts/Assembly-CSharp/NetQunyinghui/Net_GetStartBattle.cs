/*
 * Starts a battle on the hero endpoint (cmd=startBattle) between one of the player's generals and
 * another user's general, then hands the result to UIForQunyinghuiTanchu. It follows the same
 * pattern as battleStart. The constructor installs a fresh GamePlayer.Instance.lastEncounter, and
 * own_gene, ene_gene and juben forward into lastEncounter.force. Analysis passes juben to
 * AnalysisMsg before the callback. Every other property, including rank, level and raise, stays on
 * this object.
 */
using UnityEngine;

namespace NetQunYingHui
{
	public class GetStartBattle : NetDataAnalysisBase	
	{
		
		private UIForQunyinghuiTanchu recvScript;

		public int ownGenID;
		public int otherUserID;
		public int otherGenID;

		public GetStartBattle(UIForQunyinghuiTanchu script, int _gID, int _playerId, int _player_gId)
		{
			recvScript = script;
			lineupName = string.Empty;
			raise = string.Empty;
			ownGenID = _gID;
			otherUserID = _playerId;
			otherGenID = _player_gId;
			// Must come before the own_gene, ene_gene and juben assignments, whose setters write
			// into the lastEncounter.force of whatever encounter is current at that moment.
			GamePlayer.Instance.lastEncounter = new Encounter.Encounter();
			own_gene = new Encounter.EncouterGeneral[1];
            own_gene[0] = new Encounter.EncouterGeneral();
            ene_gene = new Encounter.EncouterGeneral[1];
            ene_gene[0] = new Encounter.EncouterGeneral();
            juben = new string[1];
            juben[0] = string.Empty;
		}

		public Encounter.EncouterGeneral[] own_gene{
			get{ return GamePlayer.Instance.lastEncounter.force.own_gene; }
			set{ GamePlayer.Instance.lastEncounter.force.own_gene = value; }
		}
		public Encounter.EncouterGeneral[] ene_gene{
			get{ return GamePlayer.Instance.lastEncounter.force.ene_gene; }
			set{ GamePlayer.Instance.lastEncounter.force.ene_gene = value; }
		}
		public string[] juben{
			get{ return GamePlayer.Instance.lastEncounter.force.juben; }
			set{ GamePlayer.Instance.lastEncounter.force.juben = value; }
		}
		public int curCoin {get;set;}
		public int geneId { get; set; }
		public int playerId { get; set; }
		public int player_gId { get; set; }
		public int flag { get; set; }
		public int curExp{get;set;}
        public int enemyId { get; set; }
        public int getCoin { get; set; }
        public int getExp { get; set; }
        public string lineupName{get;set;}
        public int rank { get; set; }
        public int level { get; set; }
        public string raise { get; set; }
        public int cmStatus { get; set; }
        public override string url
		{
			get{ return urlbase + "/sanguo/hero"; }
		}
		public override string[] allparams
		{
			// Request values come from the ownGenID, otherUserID and otherGenID fields. The
			// geneId, playerId and player_gId properties are separate slots.
			get{ return new string[]{
			"cmd=startBattle", 
			"geneId=" + ownGenID.ToString(),
			"playerId=" + otherUserID.ToString(), 
			"player_gId=" + otherGenID.ToString()}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			GamePlayer.Instance.lastEncounter.AnalysisMsg(juben);
			if(recvScript != null){
				recvScript.RecvNetQunYingHui_GetStartBattle(this);
			}
			return true;
		}
	}
}
