/*
 * Opens one entry by id with cmd=viewMail. It has nio read the reply into this object, runs
 * AnalysisCheck and passes the object to RecvNetXinXiYouJian_GetLookMail.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetXinXi
{
	public class GetLookMail:NetDataAnalysisBase
	{
		private UIMailForXinXi recvScript;
		private int _id;
		
		public GetLookMail (UIMailForXinXi script,int send_id)
		{
			recvScript = script;
			_id = send_id;
			reason = string.Empty;
			// Uses dataMailList1, which adds a content field, rather than the list type used by
			// the page requests; it starts with one empty entry.
			dataMailList = new dataMailList1[1];
			dataMailList[0] = new dataMailList1();
		}
		
		public dataMailList1[] dataMailList{get;set;}

		public string reason { get; set; }
		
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
					"cmd=viewMail",
					"id="+_id.ToString()
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
        {
			nio.ReadJsonValue<GetLookMail> (this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RecvNetXinXiYouJian_GetLookMail(this);
			}
			
			return true;
        }
	}
}
