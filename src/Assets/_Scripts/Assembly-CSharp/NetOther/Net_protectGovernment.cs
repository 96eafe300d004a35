/*
 * Sends cmd=protect with a general ID and a user ID and returns the result to UIForOtherGov_Group.
 * Only protectGeneralPic reaches shared state: it writes GamePlayer.Instance.other.generalHead,
 * the same field that battleStart.generalHead uses. The other values stay on this object.
 */
using UnityEngine;

namespace NetOther
{
	public class protectGovernment : NetDataAnalysisBase
	{	
		public UIForOtherGov_Group recvScript;
        private int m_nGenId;
        private int m_nUseId;
		
		public protectGovernment(UIForOtherGov_Group Script, int nGenId, int nUseId)
		{
			recvScript = Script;
			protectGeneralName = string.Empty;
            m_nGenId = nGenId;
            m_nUseId = nUseId;
            // Goes through the forwarding setter, so creating the request blanks other.generalHead
            // before any reply is read.
            protectGeneralPic = string.Empty;
		}
		public int curSol{get;set;}
		
		public int curLevelCoin{get;set;}

		public int cmStatus {get;set;}
		public int getExp{get; set;}
		
		public string protectGeneralName{get;set;}

		public string protectGeneralPic{ 
			get{return GamePlayer.Instance.other.generalHead;}
			set{ GamePlayer.Instance.other.generalHead = value;} }
		
		public override string url
		{
			get{ return urlbase + "/sanguo/government"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
			"cmd=protect", 
			"gid=" + m_nGenId.ToString(),
			"uid=" + m_nUseId.ToString()}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null)
				recvScript.RevcNetOther_protectGovernment(this);
			return true;
		}
	}
}
