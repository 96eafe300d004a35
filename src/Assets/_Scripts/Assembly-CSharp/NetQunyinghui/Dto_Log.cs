/*
 * Plain data holders: GetGift uses player for its player array, and GetBattle and GetPageScroll
 * use logList for their log arrays. Both constructors set every string property to string.Empty,
 * so none of them starts as null.
 */
using UnityEngine;

namespace NetQunYingHui
{
	public class player
	{
		public player()
		{
			name = string.Empty;
			face = string.Empty;
		}
		public int userId{get;set;}
		public string face{get;set;}
		public int order{get;set;}
		public int level{get;set;}
		public string name{get;set;}
	}
	public class logList
	{
		public logList()
		{
			log = string.Empty;
			param = string.Empty;
			juben = string.Empty; 
		}
		public int preTime{get;set;}
		public int id{get;set;}
		public string log {get;set;}
		public int attackid{get;set;}
		public int guardid{get;set;}
		public int victory{get;set;}
		public string param{get;set;}
		public string juben{get;set;}
	}
}
