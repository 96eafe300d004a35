/*
 * Loads one page for a kind with cmd=newsView. It has nio read the reply into this object and runs
 * AnalysisCheck. It then hands the object to RecvNetXinXiYouJian_GetCurStatus.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetXinXi
{
	public class GetCurStatus:NetDataAnalysisBase
	{
		private UIForXinXi recvScript;
		
		/// <summary>
		/// These are the paging values that allparams sends; the page_No and pageCount properties
		/// below are separate, and this class never sets them.
		/// </summary>
		public int m_nPageNo;
		public int m_nPageSize;
		
		private int kind;
		
		public GetCurStatus (UIForXinXi script,int _kind,int n_pageNo,int n_PageSize)
		{
			recvScript = script;
			kind = _kind;
			m_nPageSize=n_PageSize;
			m_nPageNo=n_pageNo;
			reason = string.Empty;
			// This type has no listDescr, so it always pre-fills dataMailList with one empty
			// entry, whatever the kind.
			dataMailList = new dataMailList[1];
			dataMailList[0] = new dataMailList();
		}
		
		public dataMailList[] dataMailList{get;set;}

		public string reason { get; set; }
		
		public int page_No { get; set; }
		
		public int pageCount { get; set; }

		public int kindId1 {get;set;}
		public int kindId2 {get;set;}
		public int kindId3 {get;set;}
		public int kindId4 {get;set;}
		
		public override string url {
			get {
				return urlbase + "/sanguo/news";
			}
		}
		
		public override string[] allparams
		{
			get {
				return new string[] {
					"cmd=newsView",
					"kindId="+kind.ToString(),
					"page_No="+m_nPageNo.ToString(),
					"page_Size="+m_nPageSize.ToString(),
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
        {
			nio.ReadJsonValue<GetCurStatus> (this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RecvNetXinXiYouJian_GetCurStatus(this);
			}
			
			return true;
        }
	}
}
