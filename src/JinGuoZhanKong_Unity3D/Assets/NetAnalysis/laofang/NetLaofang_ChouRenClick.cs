/*
 * Requests one page of enemyList from the prison endpoint with cmd=enemy and passes the reply to
 * UIForLaoFangZhuaNuLi. page and page_size are sent as page_no and page_size. enemyList starts
 * with one default EnemyObject, and Analysis reads the response, runs AnalysisCheck, then notifies
 * the UI.
 */
using UnityEngine;

namespace NetLaoFang
{
	/// <summary>
	/// 点击 仇人
	/// </summary>
    public class ChouRenClick : NetDataAnalysisBase
    {
        UIForLaoFangZhuaNuLi recvScript = null;
        public int page;
        public int page_size;
        public ChouRenClick(UIForLaoFangZhuaNuLi script, int _page, int _page_size)
        {
            enemyList = new EnemyObject[1] { new EnemyObject()};
            recvScript = script;
            page = _page;
            page_size = _page_size;
        }
        public EnemyObject[] enemyList
        {
            get;
            set;
        }
        public int curPage
        {
            get;
            set;
        }
        public int countPage
        {
            get;
            set;
        }
        public int enemyKong
        {
            get;
            set;
        }
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/prison";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				// Example: page 1, size 8 gives "page_no=1" and "page_size=8".
				return new string[3] { "cmd=enemy",
                    "page_no=" + page.ToString(),
                    "page_size=" + page_size.ToString()
				                      };
			}
		}

		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			
			AnalysisCheck();
			
			if (recvScript != null)
			{
				recvScript.RecvNetLaofang_ChouRenClick( this );
			}
			return true;
		}
    }
}
