/*
 * Sends cmd=newsDelete with a kind, a page number, an item id and a page size to the news
 * endpoint. Either constructor stores these values together with one of two screens. Analysis has
 * nio read the reply into this object, runs AnalysisCheck and notifies whichever screen was
 * stored.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetXinXi
{
	public class DeleteNotice:NetDataAnalysisBase
	{
		private UIMailGroup  recvScript;
		private UIMailForXinXi  recvScript1;
		
		public int m_nKind;
		public int m_nPageNo;
		public int m_nPageSize;
		public int m_nnewsID;
		
		/// <summary>
		/// The two constructors differ only in which screen field they fill, so each instance
		/// notifies just one screen in Analysis; the other field stays null and its check is
		/// skipped.
		/// </summary>
		public DeleteNotice (UIMailGroup script, int nKindId, int nPageNo, int newsID, int nPageSize)
		{
			recvScript = script;
			m_nKind=nKindId;
			m_nPageNo=nPageNo;
			m_nPageSize=nPageSize;
			m_nnewsID=newsID;
			reason = string.Empty;
			// Kind 1 pre-fills dataMailList with one empty entry, and any other kind pre-fills
			// listDescr instead, leaving the unused array null. Example: kind 3 gives listDescr of
			// length 1 and dataMailList null.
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
		
		public DeleteNotice (UIMailForXinXi  script1, int nKindId, int nPageNo, int newsID, int nPageSize)
		{
			recvScript1 = script1;
			m_nKind=nKindId;
			m_nPageNo=nPageNo;
			m_nPageSize=nPageSize;
			m_nnewsID=newsID;
			reason = string.Empty;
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
		
		public string news_Id { get; set; }

		public int flag { get; set; }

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
					"cmd=newsDelete",
					"kindId="+m_nKind.ToString(),
					"page_No="+m_nPageNo.ToString(),
					"news_Id="+m_nnewsID,
					"page_Size="+m_nPageSize.ToString(),
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
        {
			nio.ReadJsonValue<DeleteNotice> (this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RecvNetXinXiDel_GetCurStatus(this);
			}
			
			if(recvScript1!=null)
			{
				recvScript1.RecvNetXinXiDel_GetCurStatus(this);
			}
			
			return true;
        }
	}
}
