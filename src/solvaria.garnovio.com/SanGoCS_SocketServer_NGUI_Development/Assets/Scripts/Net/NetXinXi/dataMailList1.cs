/*
 * Same fields as dataMailList plus content, used by GetLookMail; all three strings start empty, so
 * none is null before a reply is read.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetXinXi
{
	public class dataMailList1{
		public dataMailList1(){
			title = string.Empty;
			content = string.Empty;
			name = string.Empty;
		}
		public bool status {get;set;}
		public int id {get;set;}
		public int sender_id {get;set;}
		public string title {get;set;}
		public string content {get;set;}
		public float send_time {get;set;}
		public int user_id {get;set;}
		public string name {get;set;}
	}
}
