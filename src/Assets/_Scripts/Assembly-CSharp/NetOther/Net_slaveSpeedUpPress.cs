/*
 * Asks the government endpoint (cmd=slaveSpeedUpPress) about one slave ID, with needGold
 * forwarding into GamePlayer.Instance.other.needGold. The UIForOtherGov_Group callback fires after
 * AnalysisCheck, and only when a receiver was supplied.
 */
using UnityEngine;

namespace NetOther
{
	public class slaveSpeedUpPress : NetDataAnalysisBase
	{
		
		private int m_nSlaveId;
		private UIForOtherGov_Group recvScript;
		
		public slaveSpeedUpPress(UIForOtherGov_Group Script, int nSlaveId)
		{
			recvScript = Script;
			m_nSlaveId = nSlaveId;
		}
		
		public int needGold{ 
			get{return GamePlayer.Instance.other.needGold;}
			set{ GamePlayer.Instance.other.needGold = value;} 
		}
		
		
		public override string url
		{
			get{ return urlbase + "/sanguo/government"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
			"cmd=slaveSpeedUpPress", 
			"slaveId=" + m_nSlaveId.ToString()}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null){
				recvScript.RevcNetOther_slaveSpeedUpPress(this);}
			return true;
		}
	}
}
