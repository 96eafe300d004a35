/*
 * Sends cmd=main to the pay_gift endpoint, has nio read the reply into this object and passes it
 * to RecvGetCurStatus without calling AnalysisCheck.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetVipGift
{
	public class GetCurStatus:NetDataAnalysisBase
	{
		private UIForVipGift recvScript;
		public GetCurStatus (UIForVipGift script)
		{
			// Every array starts with one default element (empty strings, zeros, or new Sys_Item
			// and gen objects). Each list therefore has length 1 and a non-null first entry before
			// any reply is read, so the screen can index [0] safely.
			gift = new Sys_Item[1];
			gift[0] = new Sys_Item();
			
			nameList = new string[1];
			nameList[0] = string.Empty;
			idList = new int[1];
			idList[0] = 0;
			
			countList = new int[1];
			countList[0] = 0;
			
			strList = new string[1];
			strList[0] = string.Empty;
			
			genList = new gen[1];
			genList[0] = new gen();
			
			recvScript = script;
		}
		
		public Sys_Item[] gift {get;set;}
		
		public int[] countList{ get; set; }
		
		public string[] strList {get;set;}
		
		public gen[] genList {get;set;}

		public int total_pay { get; set; }

		public string[] nameList { get; set; }
		
		public int[] idList {get;set;}

		public int flag { get; set; }
		
		public override string url {
			get {
				return urlbase + "/sanguo/pay_gift";
			}
		}
		
		public override string[] allparams
		{
			get {
				return new string[] {
					"cmd=main"
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
        {
			nio.ReadJsonValue<GetCurStatus> (this);
			if(recvScript!=null)
			{
				recvScript.RecvGetCurStatus(this);
			}
	
			return true;
        }
	}
	
}
