/*
 * Plain record for one server entry. The constructor sets each string field to empty so that none
 * starts null, while id, status, server_port and is_new start at 0 and cre_date at 0.0.
 */
using UnityEngine;

namespace UserManager
{
	public class serverInfo
	{
		public serverInfo ()
		{
			version = string.Empty;
		
			download_url = string.Empty;
			notice = string.Empty;
			name = string.Empty;
			server_ip = string.Empty;
			project_name = string.Empty;
		}
	
		public string name {get;set;}
	
		public int id {get;set;}
	
		public int status {get;set;}
	
		public double cre_date {get;set;}
	
		public string server_ip {get;set;}
	
		public string project_name {get;set;}
		
		public int server_port {get;set;}
		
		public int is_new {get;set;}
		
		public string version {get;set;}
		
		public string download_url {get;set;}
		
		public string notice {get;set;}
	}
}
