/*
 * Sends cmd=unprotect for a general ID and reports to UIForOtherSure_Group. getExp, curSol,
 * curLevelCoin, genName and userid stay on this object. MyOccuPied and government_Protect_status
 * write into GamePlayer.Instance.other, the same fields battleStart sets.
 */
using UnityEngine;

namespace NetOther
{
	public class unprotectGovernment : NetDataAnalysisBase
	{
		
		private UIForOtherSure_Group recvScript;
		private int m_nGenID;
		
		
		public unprotectGovernment(UIForOtherSure_Group Script, int nGenId)
		{
			recvScript = Script;
			genName = string.Empty;
			m_nGenID = nGenId;
		}
		public int getExp{ get; set; }
		
		public int curSol{ get; set; }
		
		public int curLevelCoin{ get; set; }
		
		public string genName{ get;set; }

		public int userid{ get; set; }

		public int MyOccuPied{ 
			get{return GamePlayer.Instance.other.MyOccuPied;}
			set{ GamePlayer.Instance.other.MyOccuPied = value;} }
		
		public int government_Protect_status{ 
			get{return GamePlayer.Instance.other.government_Protect_status;}
			set{ GamePlayer.Instance.other.government_Protect_status = value;} 
		}

		
		public override string url
		{
			get{ return urlbase + "/sanguo/government"; }
		}
		public override string[] allparams
		{
			// m_nGenID is joined by string concatenation rather than an explicit ToString call,
			// which yields the same digits for an int.
			get{ return new string[]{
			"cmd=unprotect", 
			"gid="+m_nGenID}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null)
				recvScript.RevcNetOther_unprotectGovernment(this);
			return true;
		}
	}
}
