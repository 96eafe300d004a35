/*
 * Sends cmd=clickGold and returns needGold and flag to UIForQunYingHui. Unlike slaveSpeedUpPress,
 * its needGold stays on this object and does not go into GamePlayer.Instance.other.
 */
using UnityEngine;

namespace NetQunYingHui
{
	public class GetNum : NetDataAnalysisBase
	{
		
		private UIForQunYingHui recvScript;

		public GetNum(UIForQunYingHui script)
		{
			recvScript = script;
		}
		
		public int needGold{get;set;}
		public int flag{get;set;}
		
		public override string url
		{
			get{ return urlbase + "/sanguo/hero"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
			"cmd=clickGold"}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null){
				recvScript.RecvNetQunYingHui_GetNum(this);
			}
			return true;
		}
	}
}
