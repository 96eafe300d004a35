/*
 * Sends cmd=unprotectClick for one slave ID and returns the result to UIForOtherGov_Group. Both
 * properties pass straight through to GamePlayer.Instance.other: name to name, and gId to
 * GeneralId.
 */
using UnityEngine;

namespace NetOther
{
	public class unprotetClick : NetDataAnalysisBase
	{
		
		private UIForOtherGov_Group recvScript;
		private int m_nSlaveID;
		
		public unprotetClick(UIForOtherGov_Group Script, int nSlaveID)
		{
			recvScript = Script;
			m_nSlaveID = nSlaveID;
			// Writes through the setter, so other.name is blanked as soon as the request is built.
			name = string.Empty;
		}
		
		
		public string name{ 
			get{return GamePlayer.Instance.other.name;}
			set{ GamePlayer.Instance.other.name = value;} 
		}
		public int gId{ 
			get{return GamePlayer.Instance.other.GeneralId;}
			set{ GamePlayer.Instance.other.GeneralId = value;} 
		}
		
		public override string url
		{
			get{ return urlbase + "/sanguo/government"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
			"cmd=unprotectClick", 
			"slaveId=" + m_nSlaveID.ToString()}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null)
				recvScript.RevcNetOther_unprotetClick(this);
			return true;
		}
	}
}
