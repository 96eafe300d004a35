/*
 * Sends an RMB amount to the vipRaise endpoint and passes the request to UIForPay. Both properties
 * write into GamePlayer.Instance.users, so setting viplevel and curgold replaces the player's
 * vip_level and gold_num before the callback runs.
 */
using UnityEngine;

namespace NetPay
{
	public class get_cur_status : NetDataAnalysisBase
	{
		private UIForPay recvScript;
		private int m_nRMB;
		
		public get_cur_status(UIForPay script, int nRMB)
		{
			m_nRMB = nRMB;
			recvScript = script;
		}
		
		
		public int viplevel{ 
			get{return GamePlayer.Instance.users.vip_level;}
			set{ GamePlayer.Instance.users.vip_level = value;} }
		public int curgold{ 
			get{return GamePlayer.Instance.users.gold_num;}
			set{ GamePlayer.Instance.users.gold_num = value;} }
		
		public override string url
		{
			get{ return urlbase + "/sanguo/vipraise/vipRaise"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
			"RMB=" + m_nRMB.ToString()}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null)
				recvScript.RevcNetFriend_get_cur_status(this);
			return true;
		}
	}
}
