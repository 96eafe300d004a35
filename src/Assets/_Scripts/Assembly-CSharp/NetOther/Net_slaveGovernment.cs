/*
 * Loads one slave government (cmd=slaveGovernment with slaveId) and passes the result to
 * UIForOther_MsgManager. Every property forwards into GamePlayer.Instance.other. The two float
 * timers become absolute times by adding Time.realtimeSinceStartup, while the int goldtime is
 * stored exactly as given.
 */
using UnityEngine;

namespace NetOther
{
	public class slaveGovernment : NetDataAnalysisBase
	{
	
		private UIForOther_MsgManager recvScript;
		private int m_nSaveID;
		
		public slaveGovernment(UIForOther_MsgManager Script, int nSlaveID)
		{
			recvScript = Script;
			m_nSaveID = nSlaveID;
		}
		
		
		public int goldtime{ 
			get{return GamePlayer.Instance.other.goldtime;}
			set{ GamePlayer.Instance.other.goldtime = value;}
		}
		public int freeCoinMax{ 
			get{return GamePlayer.Instance.other.freeCoinMax;}
			set{ GamePlayer.Instance.other.freeCoinMax = value;} 
		}
		public int freeCoinTimes{ 
			get{return GamePlayer.Instance.other.freeCoinTimes;}
			set{ GamePlayer.Instance.other.freeCoinTimes = value;
				// One value feeds two counters: setting 3 puts 3 into both freeCoinTimes and
				// shuishouLeft, and the getter reads only freeCoinTimes.
				GamePlayer.Instance.other.shuishouLeft = value;
			} }
		public float remainTime{ 
			get{return GamePlayer.Instance.other.zhufangremainTime;}
			// A remainTime of 20 set at realtime 5 is stored as 25 in zhufangremainTime. The time
			// property below does the same into other.time.
			set{ GamePlayer.Instance.other.zhufangremainTime = value+Time.realtimeSinceStartup;} }
		public float time{ 
			get{return GamePlayer.Instance.other.time;}
			set{ GamePlayer.Instance.other.time =value+Time.realtimeSinceStartup;} }
		public int goldMax{ 
			get{return GamePlayer.Instance.other.goldMax;}
			set{ GamePlayer.Instance.other.goldMax = value;} }
		
		public override string url
		{
			get{ return urlbase + "/sanguo/government"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
			"cmd=slaveGovernment", 
			"slaveId=" + m_nSaveID.ToString()}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null)
				recvScript.RevcNetOther_slaveGovernment(this);
			return true;
		}
	}
}
