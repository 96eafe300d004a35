/*
 * Starts an occupation battle on the government endpoint (cmd=occupy) for a general, a target ID
 * and a fight state. It records the outcome and the encounter data in shared player state. Most
 * properties forward into GamePlayer.Instance.other, while juben, own_gene and ene_gene forward
 * into GamePlayer.Instance.lastEncounter.force. The constructor installs a fresh lastEncounter.
 * Analysis reads the reply, runs AnalysisCheck, passes juben to lastEncounter.AnalysisMsg and only
 * then notifies UIForOtherGov.
 */
using UnityEngine;

namespace NetOther
{
	public class battleStart : NetDataAnalysisBase{
		
		private UIForOtherGov recvScript;
		private int m_nGeneeralID;
		private int m_nGovID;
		private int m_nFightState;
		
		public battleStart(UIForOtherGov Script, int nGeneralID, int nGovID, int nFightState){
			recvScript = Script;
			m_nGeneeralID = nGeneralID;
			m_nGovID = nGovID;
			m_nFightState = nFightState;
			// Has to run before the juben, own_gene and ene_gene assignments below. Their setters
			// write into lastEncounter.force, so the placeholders land in this new encounter
			// rather than the previous one.
			GamePlayer.Instance.lastEncounter = new Encounter.Encounter();
			// These placeholder assignments go through the forwarding setters. Constructing the
			// request therefore already clears lineupName, OccupiedName, generalHead and
			// OccupiedHead in GamePlayer.Instance.other.
			lineupName = string.Empty;
			OccupiedName = string.Empty;
			generalHead = string.Empty;
			OccupiedHead = string.Empty;
			juben = new string[1];
			juben[0] = string.Empty;
			own_gene = new Encounter.EncouterGeneral[1];
		  own_gene[0] = new Encounter.EncouterGeneral();
		  ene_gene = new Encounter.EncouterGeneral[1];
		  ene_gene[0] = new Encounter.EncouterGeneral();
		}
		
		
		public int government_Protect_status{ 
			get{return GamePlayer.Instance.other.government_Protect_status;}
			set{ GamePlayer.Instance.other.government_Protect_status = value;}
		}
		
		public float needTime{ 
			get{return GamePlayer.Instance.other.truceEnd;}
			// Kept as an absolute time: needTime 60 set at realtime 10 is stored as 70 in
			// truceEnd, and the getter returns 70.
			set{ GamePlayer.Instance.other.truceEnd = value+Time.realtimeSinceStartup;} }
		public int MyOccuPied{ 
			get{return GamePlayer.Instance.other.MyOccuPied;}
			set{ GamePlayer.Instance.other.MyOccuPied = value;} }
		public float remainTime{ 
			get{return GamePlayer.Instance.other.shuishouTime;}
			set{ GamePlayer.Instance.other.shuishouTime = value+Time.realtimeSinceStartup;} }
		public int mark{
			get{ return GamePlayer.Instance.other.mark; }
			set{ GamePlayer.Instance.other.mark = value; }
		}
		public string generalHead{
			get{ return GamePlayer.Instance.other.generalHead; }
			set{ GamePlayer.Instance.other.generalHead = value; }
		}
		public string generalName{ 
			get{return GamePlayer.Instance.other.generalName;}
			set{ GamePlayer.Instance.other.generalName = value;} 
		}
		public string OccupiedName{ 
			get{return GamePlayer.Instance.other.OccupiedName;}
			set{ GamePlayer.Instance.other.OccupiedName = value;} }
		public string OccupiedHead{ 
			get{return GamePlayer.Instance.other.OccupiedHead;}
			set{ GamePlayer.Instance.other.OccupiedHead = value;} }
		public int shuishouLeft{ 
			get{return GamePlayer.Instance.other.shuishouLeft;}
			set{ GamePlayer.Instance.other.shuishouLeft = value;} }

		public string[] juben{
			get{ return GamePlayer.Instance.lastEncounter.force.juben; }
			set{ GamePlayer.Instance.lastEncounter.force.juben = value; }
		}
		public Encounter.EncouterGeneral[]own_gene{
			get{ return GamePlayer.Instance.lastEncounter.force.own_gene; }
			set{ GamePlayer.Instance.lastEncounter.force.own_gene = value; }
		}
		public Encounter.EncouterGeneral[]ene_gene{
			get{ return GamePlayer.Instance.lastEncounter.force.ene_gene; }
			set{ GamePlayer.Instance.lastEncounter.force.ene_gene = value; }
		}
		public string lineupName{
			get{ return GamePlayer.Instance.other.lineupName; }
			set{ GamePlayer.Instance.other.lineupName = value; }
		}
		/// <summary>
		/// The winType property is stored as other.winDegree. In the same way, dealSol and
		/// injured_num below map to deadSol and injuredSol.
		/// </summary>
		public int winType{
			get{ return GamePlayer.Instance.other.winDegree; }
			set{ GamePlayer.Instance.other.winDegree = value; }
		}
		public int userExp{
			get{ return GamePlayer.Instance.other.userExp; }
			set{ GamePlayer.Instance.other.userExp = value; }
		}
		public int dealSol{
			get{ return GamePlayer.Instance.other.deadSol; }
			set{ GamePlayer.Instance.other.deadSol = value; }
		}
		public int injured_num{
			get{ return GamePlayer.Instance.other.injuredSol; }
			set{ GamePlayer.Instance.other.injuredSol = value; }
		}
		
		public override string url
		{
			get{ return urlbase + "/sanguo/government"; }
		}
		public override string[] allparams
		{
			// The ID passed to the constructor as nGovID is sent under the uid key, and the fight
			// state under sta.
			get{ return new string[]{
			"cmd=occupy",
			"gid=" + m_nGeneeralID.ToString(),
			"uid=" + m_nGovID.ToString(),
			"sta=" + m_nFightState.ToString()}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			// Comes after ReadJsonValue so that AnalysisMsg receives the juben array from this
			// reply. It comes before the callback so the receiver runs only once AnalysisMsg has
			// handled it.
			GamePlayer.Instance.lastEncounter.AnalysisMsg(juben);
			if(recvScript != null)
			{
				recvScript.RevcNetOther_battleStart(this);
			}
			return true;
		}
	}
}
