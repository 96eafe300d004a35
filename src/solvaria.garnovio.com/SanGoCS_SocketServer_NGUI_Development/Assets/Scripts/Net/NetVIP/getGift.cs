/*
 * Sends cmd=getGift with a vip_level to the vip endpoint. Analysis has nio read the JSON reply
 * into this object and runs the base AnalysisCheck. It then passes the object to the screen's
 * RecvNetVIP_getGift when a screen was given.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetVIP
{
    public class getGift : NetDataAnalysisBase
    {
		private UIForVIP_Explain_Group recvScript;
		private int viphao;
		
		public getGift (UIForVIP_Explain_Group script,int _viphao)
        {
			name = string.Empty;
			itemName = string.Empty;
			itemPic = string.Empty;
			
			viphao = _viphao;
			recvScript = script;
		}
		
		public string name {get;set;}
		public string itemName {get;set;}
		public string itemPic {get;set;}
		public int itemNum {get;set;}
		public int coin {get;set;}
		public int gold {get;set;}
		public int food {get;set;}
		public int soldier {get;set;}
		public int pop {get;set;}
		public int order {get;set;}		
		
		/// <summary>
		/// The user_ properties store nothing locally: each reads and writes the matching count on
		/// GamePlayer.Instance.users, so assigning one changes the shared player totals directly,
		/// unlike coin, gold and the other reward fields above, which live on this object.
		/// </summary>
		public int user_coin {get{return GamePlayer.Instance.users.coin_num;} set{ GamePlayer.Instance.users.coin_num = value;}}
		
		public int user_gold {get{return GamePlayer.Instance.users.gold_num;} set{GamePlayer.Instance.users.gold_num = value;}}
		
		public int user_food {get{return GamePlayer.Instance.users.food_num;} set{GamePlayer.Instance.users.food_num = value;}}
		
		public int user_soldier {get{return GamePlayer.Instance.users.sol_num;} set{GamePlayer.Instance.users.sol_num = value;}}
		
		public int user_pop {get{return GamePlayer.Instance.users.pop_num;} set{GamePlayer.Instance.users.pop_num = value;}}
		
		public int user_order {get{return GamePlayer.Instance.users.order_num;} set{GamePlayer.Instance.users.order_num = value;}}

		public override string url {
			get {
				return urlbase + "/sanguo/vip";
			}
		}
		
		public override string[] allparams
		{
			get {
				return new string[] {
					"cmd=getGift",
					"vip_level="+viphao.ToString()
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
        {
			nio.ReadJsonValue<getGift> (this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RecvNetVIP_getGift(this);
			}
			
			return true;
        }
	}
}
