/*
 * Sends cmd=vipMain to the vip endpoint, has nio read the reply into this object, runs
 * AnalysisCheck and passes the object to RecvNetVIP_get_cur_status.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetVIP
{
    public class get_cur_status : NetDataAnalysisBase
    {
		private UIForVIPGroup recvScript;
		
		public get_cur_status (UIForVIPGroup script)
        {
			// giftList is non-null from construction onward, before any reply is read, so the
			// screen can touch its fields without a null check.
			giftList = new giftListClass();
			recvScript = script;
		}
		
		public int level {get;set;}
		public int need_gold {get;set;}
		public int next_level {get;set;}
		public int gold {get;set;}
		public int gold_need {get;set;}
		public int count {get;set;}
	
		public int flag {get;set;} 
		public giftListClass giftList {get;set;}				

		public override string url {
			get {
				return urlbase + "/sanguo/vip";
			}
		}
		
		public override string[] allparams
		{
			get {
				return new string[] {
					"cmd=vipMain"
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
        {
			nio.ReadJsonValue<get_cur_status>(this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RecvNetVIP_get_cur_status(this);
			}
			
			return true;
        }
	}
}
