/*
 * Sends cmd=getGift with no extra parameters and passes the result to UIForQunYingHui. Every
 * property is local to this object, so nothing here writes to GamePlayer.Instance.
 */
using UnityEngine;

namespace NetQunYingHui
{
	public class GetGift : NetDataAnalysisBase	
	{
		
		private UIForQunYingHui recvScript;
		public GetGift(UIForQunYingHui script)
		{
			recvScript = script;
			// general and player are the only reference-type properties, and both get instances up
			// front. player starts as a one-entry array holding a blank player.
			general = new GeneralView.OneGeneral();
			this.player = new player[1];
			this.player[0] = new player();
		}
		
		public GeneralView.OneGeneral general { get; set; }
		public int remainTime{get;set;}
		public player[] player { get; set; }
		public int remainCount{get;set;}
		public int rank{get;set;}
		public int winCount{get;set;}
		public int getScore{get;set;}
		public int isGet{get;set;}
		public int curCoin{get;set;}
		public int flag{get;set;}
		public int gift{get;set;}
		
		public override string url
		{
			get{ return urlbase + "/sanguo/hero"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
			"cmd=getGift"}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null){
				recvScript.RecvNetQunYingHui_GetGift(this);
			}
			return true;
		}
	}
}
