/*
 * Loads one page for a kind with cmd=newsView, like page_Scroll but holding only listDescr.
 * Analysis has nio read the reply into this object and runs AnalysisCheck. It then routes the
 * object by kind to one of three callbacks on the same screen.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetXinXi
{
	public class GetCurStatusFangShou:NetDataAnalysisBase
	{
		private UIForXinXi recvScript;
		
		public int m_nPageNo;
		public int m_nPageSize;
		
		private int kind;
		
		public GetCurStatusFangShou (UIForXinXi script, int _kind, int n_PageNo, int n_PageSize)
		{
			recvScript = script;
			kind = _kind;
			reason = string.Empty;
			
			m_nPageNo = n_PageNo;
			m_nPageSize = n_PageSize;
			
			listDescr = new string[1];
			listDescr[0] = string.Empty;
		}
		
		public string[] listDescr{get;set;}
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
			nio.ReadJsonValue<GetCurStatusFangShou> (this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				// Kinds 2, 3 and 4 each go to their own callback. Any other kind reads the reply
				// but notifies nothing: kind 1, for example, returns true with no callback.
				switch(kind){
				case 2:
					recvScript.RecvNetXinXiFangShou_GetCurStatus(this);
					break;
				case 3:
					recvScript.RecvNetXinXiFangWen_GetCurStatus(this);
					break;
				case 4:
					recvScript.RecvNetXinXiJinGong_GetCurStatus(this);
					break;
				}
			}
			return true;
        }
	}
}
