/*
 * Requests a page of logs with cmd=pageScroll and hands it to UIForQunyinghuiZhanbao. The naming
 * is the reverse of GetBattle: the underscored fields _pageNo and _pageSize are what get sent,
 * while the pageNo and pageSize properties are plain slots.
 */
using UnityEngine;

namespace NetQunYingHui
{
	public class GetPageScroll : NetDataAnalysisBase	
	{
		
		private UIForQunyinghuiZhanbao recvScript;
        public int _pageNo;
        public int _pageSize;

		public GetPageScroll(UIForQunyinghuiZhanbao script, int _PageNo, int _PageSize)
		{
			recvScript = script;
			_pageNo = _PageNo;
			_pageSize = _PageSize;
			// One blank entry keeps logList non-null before any reply is read.
			this.logList = new logList[1];
            this.logList[0] = new logList();

		}
		
		public int pageNo{get;set;}
		public int pageSize{get;set;}
		public logList[] logList { get; set; }
		public int totalPage{get;set;}
		public int flag{get;set;}
		
		public override string url
		{
			get{ return urlbase + "/sanguo/hero"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
			"cmd=pageScroll", 
			"pageNo=" + _pageNo.ToString(),
			"pageSize=" + _pageSize.ToString()}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null){
				recvScript.RecvNetQunYingHui_GetPageScroll(this);
			}
			return true;
		}
	}
}
