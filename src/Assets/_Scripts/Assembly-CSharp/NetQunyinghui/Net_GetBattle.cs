/*
 * Requests one page of battle logs (cmd=viewLog) and gives the result to UIForQunyinghuiZhanbao.
 * The public fields pageNo and pageSize supply the pN and pS request values. The pN and pS
 * properties are separate slots on the object.
 */
using UnityEngine;

namespace NetQunYingHui
{
	public class GetBattle : NetDataAnalysisBase	
	{
		
		private UIForQunyinghuiZhanbao recvScript;
		public int pageNo;
		public int pageSize;

		public GetBattle(UIForQunyinghuiZhanbao script, int _pageNo, int _pageSize)
		{
			recvScript = script;
			pageNo = _pageNo;
			pageSize = _pageSize;
			// Starts logList with one blank entry, so it is non-null before any reply is read.
			this.logList = new logList[1];
            this.logList[0] = new logList();
		}
		
		public logList[] logList { get; set; }
		public int flag{get;set;}
		public int totalPage{get;set;}
		public int pN{get;set;}
		public int pS{get;set;}
		
		public override string url
		{
			get{ return urlbase + "/sanguo/hero"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
			"cmd=viewLog", "pN="+pageNo.ToString(), "pS="+pageSize.ToString()}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null){
				recvScript.RecvNetQunYingHui_GetBattle(this);
			}
			return true;
		}
	}
}
