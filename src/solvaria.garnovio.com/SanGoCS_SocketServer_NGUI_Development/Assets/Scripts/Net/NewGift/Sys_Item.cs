/*
 * Plain gift item record for this namespace, with count and quality ints and with name and pic
 * defaulting to empty.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NewGift
{
	public class Sys_Item
	{
		public Sys_Item(){
			name = string.Empty;
			pic = string.Empty;
		}
		public int count {get;set;}
		public string name {get;set;}
		public string pic{get;set;}
		public int quality{get;set;}
	}
}
