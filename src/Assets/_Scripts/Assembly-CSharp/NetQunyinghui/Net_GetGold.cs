/*
 * Sends cmd=useGold and passes the request, with its curGold, remainCount, cmStatus and flag, to
 * UIForQunyinghuiAddCount. None of these values is written into shared player state.
 */
using UnityEngine;

namespace NetQunYingHui
{
	public class GetGold : NetDataAnalysisBase	
	{
		
		private UIForQunyinghuiAddCount recvScript;

		public GetGold(UIForQunyinghuiAddCount script)
		{
			recvScript = script;
		}
		
		public int curGold{get;set;}
		public int remainCount{get;set;}
		public int cmStatus{get;set;}
		public int flag{get;set;}
		
		public override string url
		{
			get{ return urlbase + "/sanguo/hero"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
			"cmd=useGold"}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null){
				recvScript.RecvNetQunYingHui_GetGold(this);
			}
			return true;
		}
	}
}
