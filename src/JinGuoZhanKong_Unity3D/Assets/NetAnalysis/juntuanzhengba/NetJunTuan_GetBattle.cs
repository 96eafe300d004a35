/*
 * Requests a page of log entries from the group endpoint with cmd=viewLog and gives the reply to
 * UIForJuntuanZhanbao. Unlike GetPageScroll, the page values travel under the names pN and pS.
 * Analysis reads the response, runs AnalysisCheck, then notifies the UI.
 */
using UnityEngine;

namespace NetJunTuanZhengBa
{
	///<summary>
	///战斗信息
	///</summary>
	public class GetBattle : NetDataAnalysisBase
	{		
		UIForJuntuanZhanbao recvScript = null;       
        /// <summary>
        /// These fields are what allparams sends as pN and pS. The pN and pS properties below are
        /// separate, and the constructor does not set them. Example: page 2, size 10 gives "pN=2"
        /// and "pS=10".
        /// </summary>
        public int pageNo;
        public int pageSize;
		public GetBattle(UIForJuntuanZhanbao script, int _pageNo, int _pageSize)
		{
			recvScript = script;
            pageNo = _pageNo;
            pageSize = _pageSize;
            logList = new logList[1]
			{
				new logList()
			};
		}
        public logList[] logList
        {
            get;
            set;
        }
        public int flag
        {
            get;
            set;
        }
        public int totalPage
        {
            get;
            set;
        }
        public int pN
        {
            get;
            set;
        }
        public int pS
        {
            get;
            set;
        }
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
                return new string[3]{"cmd=viewLog", "pN=" + pageNo.ToString(),
                    "pS=" + pageSize.ToString()};
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			
			AnalysisCheck();
            
            if (recvScript != null)
            {
                recvScript.RecvNetJunTuan_GetBattle(this);
            }
			return true;
		}
	}
}
