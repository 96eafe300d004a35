/*
 * Loads another page for a kind with cmd=newsView, taking the same arguments as DeleteNotice minus
 * the item id. Analysis passes the reply to RecvNetXinXiPageMove_GetCurStatus after AnalysisCheck.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetXinXi
{
	public class page_Scroll:NetDataAnalysisBase
	{
		private UIForXinXi recvScript;
		
		/// <summary>
		/// Sent as kindId; it also decides which array the constructor fills.
		/// </summary>
		public int m_nKind;
		public int m_nPageNo;
		public int m_nPageSize;
		
		public page_Scroll (UIForXinXi script,int nKindId, int nPageNo, int nPageSize)
		{
			recvScript = script;
			m_nKind=nKindId;
			m_nPageNo=nPageNo;
			m_nPageSize=nPageSize;
			reason = string.Empty;
			// Kind 1 pre-fills dataMailList with one empty entry, and other kinds pre-fill
			// listDescr. Whichever is not chosen stays null, so readers must go by the kind: kind
			// 1, for example, leaves listDescr null.
			if(m_nKind==1)
			{
				dataMailList = new dataMailList[1];
				dataMailList[0] = new dataMailList();
			}
			else
			{
				listDescr = new string[1];
				listDescr[0] = string.Empty;
			}
		}
		
		public bool status {get;set;}
		public dataMailList[] dataMailList{get;set;}
		
		public string[] listDescr{get;set;}
		
		public int kindId {get;set;}
		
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
					"kindId="+m_nKind.ToString(),
					"page_No="+m_nPageNo.ToString(),
					"page_Size="+m_nPageSize.ToString(),
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
        {
			nio.ReadJsonValue<page_Scroll> (this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RecvNetXinXiPageMove_GetCurStatus(this);
			}
			
			return true;
        }
	}
}
