/*
 * Plain record whose head, name and type strings start empty and whose count, quality, country_id
 * and level start at 0; GetCurStatus holds an array of them.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetVipGift
{
	public class gen
	{
		public gen (){
			name = string.Empty;
			head = string.Empty;
			type = string.Empty;
		}
		public string head {get;set;}
		public string name {get;set;}
		public int count {get;set;}
		public int quality {get;set;}
		public int country_id {get;set;}
		public int level {get;set;}
		public string type {get;set;}
	}
}
