/*
 * Sends cmd=addGift to the newer_gift endpoint and passes the read reply, with left_time, resource
 * amounts and count, to RecvNetNewGift_AddGift; it does not call AnalysisCheck.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NewGift
{
	public class AddGift:NetDataAnalysisBase
	{
		private UIForNewGift recvScript;
		
		/// <summary>
		/// Nothing else needs setting, because every property is an int and starts at 0.
		/// </summary>
		public AddGift (UIForNewGift script)
		{
			recvScript = script;
		}
		
		public int left_time { get; set; }

		public int coin { get; set; }

		public int gold { get; set; }

		public int food { get; set; }

		public int soldier { get; set; }

		public int pop { get; set; }
		
		public int order { get; set; }
		
		public int count { get; set; }
		
		public override string url {
			get {
				return urlbase + "/sanguo/newer_gift";
			}
		}
		
		public override string[] allparams
		{
			get {
				return new string[] {
					"cmd=addGift"
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
        {
			nio.ReadJsonValue<AddGift> (this);
			if(recvScript!=null)
			{
				recvScript.RecvNetNewGift_AddGift(this);
			}

			return true;
        }
	}
}
