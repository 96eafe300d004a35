/*
 * Fetches one page of log entries from the group endpoint and passes the result to
 * UIForJuntuanZhanbao. The constructor keeps the requested page number and size, and allparams
 * sends them as pageNo and pageSize. Analysis reads the response, runs AnalysisCheck and then
 * notifies the UI.
 */
using UnityEngine;

namespace NetJunTuanZhengBa
{
    /// <summary>
    /// 翻页
    /// </summary>
    public class GetPageScroll : NetDataAnalysisBase
    {
		UIForJuntuanZhanbao recvScript = null;		
        public GetPageScroll(UIForJuntuanZhanbao script, int _PageNo, int _PageSize)
        {
            recvScript = script;
            // Only the underscore fields feed allparams. The pageNo and pageSize properties are
            // separate, and the constructor leaves them at zero.
            _pageNo = _PageNo;
            _pageSize = _PageSize;
            // The list starts with one default entry instead of null, so it is non-null until
            // something replaces it.
            logList = new logList[1]
			{
				new logList()
			};
		}
        public int pageNo
        {
            get;
            set;
        }
        public int pageSize
        {
            get;
            set;
        }
        public logList[] logList
        {
            get;
            set;
        }
        public int totalPage
        {
            get;
            set;
        }
        public int flag
        {
            get;
            set;
        }
        public int _pageNo;
        public int _pageSize;
        public override string url
		{
			get
			{
                return urlbase + "/sanguo/group";
			}
		}
		
		public override string[] allparams
		{
			get
			{
                return new string[3]{"cmd=pageScroll", "pageNo=" + _pageNo.ToString(),
                    "pageSize=" + _pageSize.ToString()};
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			
			AnalysisCheck();
			
			if (recvScript != null)
			{
				recvScript.RecvNetJunTuan_GetPageScroll(this);
			}
			return true;
		}
    }
}
