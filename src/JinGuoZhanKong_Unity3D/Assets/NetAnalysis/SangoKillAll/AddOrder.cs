/*
 * Sends cmd=addOrder, with no other parameters, to the order endpoint. After reading and checking
 * the response, it gives curOrder and order_recover_left to MainForMyCountry if one was passed in.
 */
using UnityEngine;

namespace NetJunLing
{
	/// <summary>
	/// 增加军令
	/// </summary>
	public class AddOrder : NetDataAnalysisBase
	{
		MainForMyCountry recvScript = null;
		
		public AddOrder(MainForMyCountry _script)
		{
			recvScript = _script;
		}
		public int curOrder
		{
			get;
			set;
		}
		public float order_recover_left
		{
			get;
			set;
		}
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/order";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string bigurl = "cmd=addOrder"; 
				return new string[1]{bigurl};
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			
			AnalysisCheck();
			
			if(recvScript != null)
			{
				recvScript.RecvAddOrder(this);
			}
			
			return true;
		}
	}
}
