/*
 * Sends cmd=getSlaveCoin for one slave ID to the government endpoint and passes the request back
 * to UIForOther_MsgManager. Apart from curCoin, its properties forward into
 * GamePlayer.Instance.other, so setting them updates quantity, shuishouTime and freeCoinTimes
 * there.
 */
using UnityEngine;

namespace NetOther
{
	public class addQuantity : NetDataAnalysisBase
	{
		
		private UIForOther_MsgManager recvScript;
		private int m_nSlaveID;
		
		public addQuantity(UIForOther_MsgManager Script, int nSlaveID)
		{
			recvScript = Script;
			m_nSlaveID = nSlaveID;
		}
		
		
		public int curCoin{ get; set;}
		public int number{ 
			get{return GamePlayer.Instance.other.quantity;}
			set{ GamePlayer.Instance.other.quantity = value;} }
		public float remainTime{	
			get{return GamePlayer.Instance.other.shuishouTime;}
			// Stores an absolute time: a value of 30 set at realtime 100 is kept as 130, and the
			// getter then returns 130, not 30.
			set{ GamePlayer.Instance.other.shuishouTime = value+Time.realtimeSinceStartup;} }
		public int times{ 
			get{return GamePlayer.Instance.other.freeCoinTimes;}
			set{ GamePlayer.Instance.other.freeCoinTimes = value;} }
		
		public override string url
		{
			get{ return urlbase + "/sanguo/government"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
			"cmd=getSlaveCoin", 
			"slaveID=" + m_nSlaveID.ToString()}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null)
				recvScript.RevcNetOther_addQuantity(this);
			return true;
		}
	}
}
