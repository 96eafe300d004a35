/*
 * Fetches payGive data, with no parameters, into two int arrays, rmb and more_gold, and gives them
 * to UIForPay.
 */
using UnityEngine;

namespace NetPay
{
	public class GetPayInfo : NetDataAnalysisBase
	{
		
		private UIForPay recvScript;

		public GetPayInfo(UIForPay script)
		{
			recvScript = script;
			// Each array starts as a single element holding 0, so both are non-null until
			// replaced.
			rmb = new int[1];
			more_gold = new int[1];
		}
		
		public int[] rmb{ get; set; }
		public int[] more_gold{ get; set; }
		
		public override string url
		{
			get{ return urlbase + "/sanguo/vipraise/payGive"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
					
				}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null){
				recvScript.RevcNetPay_GetPayInfo(this);
			}
			return true;
		}
	}
}
