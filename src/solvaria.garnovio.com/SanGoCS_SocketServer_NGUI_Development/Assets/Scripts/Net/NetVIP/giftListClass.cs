/*
 * Plain record for one VIP gift: names and picture as strings that default to empty, plus an item
 * count and resource amounts that default to 0; get_cur_status holds one as giftList.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetVIP
{
	public class giftListClass
	{
		public giftListClass(){
			name = string.Empty;
			itemName = string.Empty;
			itemPic = string.Empty;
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
	}
}
