/*
 * Sends cmd=clickSCGold for one slave ID and hands the result to UIForOtherSure_Group. curGold
 * stays on the request. time, number, cmStatus and missionStatus write into
 * GamePlayer.Instance.other, where time shares the shuishouTime field that addQuantity and
 * battleStart also set.
 */
using UnityEngine;

namespace NetOther
{
	public class getSCGold : NetDataAnalysisBase
	{
		
		private int m_nSlaveId;
		private UIForOtherSure_Group recvScript;
		
		public getSCGold(UIForOtherSure_Group Script, int nSlaveId)
		{
			recvScript = Script;
			m_nSlaveId = nSlaveId;
		}
		
		
		public int curGold{get ; set;}
		public float time{ 
			get{return GamePlayer.Instance.other.shuishouTime;}
			// Adds Time.realtimeSinceStartup, so a value of 45 set at realtime 200 is stored as
			// 245.
			set{ GamePlayer.Instance.other.shuishouTime = value+Time.realtimeSinceStartup;} }
		public int number{
			get{return GamePlayer.Instance.other.ShuiShouCoin;}
			set{ GamePlayer.Instance.other.ShuiShouCoin = value;}
		}
		public int cmStatus{ 
			get{return GamePlayer.Instance.other.cmStatus;}
			set{ GamePlayer.Instance.other.cmStatus = value;}
			}
		public int missionStatus{ 
			get{return GamePlayer.Instance.other.missionStatus;}
			set{ GamePlayer.Instance.other.missionStatus = value;}
		}
		
		
		public override string url
		{
			get{ return urlbase + "/sanguo/government"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
			"cmd=clickSCGold", 
			"slaveId=" + m_nSlaveId.ToString()}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null){
				recvScript.RevcNetOther_getSCGold(this);}
			return true;
		}
	}
}
