/*
 * Sends cmd=addGift with a kind to the pay_gift endpoint, has nio read the reply into this object
 * and passes it to RecvGetCurGift; it skips AnalysisCheck.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetVipGift
{
	public class GetCurGift:NetDataAnalysisBase
	{
		private UIForVipGift recvScript;
		/// <summary>
		/// _kind is what allparams sends; the kind property below is separate and is never set
		/// here.
		/// </summary>
		public int _kind;
		
		public GetCurGift (UIForVipGift script,int send_kind)
		{
			recvScript = script;
			_kind = send_kind;
		}
		
		public int kind{get;set;}
		
		public int soldier { get; set; }

		public int flag { get; set; }

		public int order { get; set; }

		public int food { get; set; }

		public int coin { get; set; }

		public int pop { get; set; }

		public int gold { get; set; }
		
		public override string url {
			get {
				return urlbase + "/sanguo/pay_gift";
			}
		}
		
		public override string[] allparams
		{
			get {
				return new string[] {
					"cmd=addGift",
					"kind="+_kind.ToString()
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
        {
			nio.ReadJsonValue<GetCurGift> (this);
			if(recvScript!=null)
			{
				recvScript.RecvGetCurGift(this);
			}
	
			return true;
        }
	}
}
