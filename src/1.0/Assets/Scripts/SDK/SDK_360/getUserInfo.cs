/*
 * Holds the request and reply for a login-time user lookup. A getUserInfo object is built with the
 * login screen and an authorization code, and it supplies url and allparams for the request. In
 * Analysis it has nio read the JSON reply into itself, then passes itself to the screen's
 * RecvGetUserInfo. UserInfo is a separate record with empty-string defaults and is not used by
 * getUserInfo.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SDK_360
{
    public class UserInfo
    {
		/// <summary>
		/// String properties start empty rather than null, so callers can read them before any
		/// value is assigned; lastServerStatus keeps the int default of 0.
		/// </summary>
		public UserInfo()
        {
			nick = string.Empty;
			lastServerName = string.Empty;
			lastServerIP = string.Empty;
			lastServerPort = string.Empty;
        }

		public string lastServerName { get; set; }

		public string nick { get; set; }

		public string lastServerIP { get; set; }

		public string lastServerPort { get; set; }

		public int lastServerStatus { get; set; }
    }
	
    public class getUserInfo : NetDataAnalysisBase
    {
		private UIMainForLogin recvScript;
		private string _authorizationCode;
		
		public getUserInfo(UIMainForLogin script,string authorizationCode)
        {
			name = string.Empty;
			nick = string.Empty;
			server_ip = string.Empty;
			server_port = string.Empty;
			project_name = string.Empty;
			username = string.Empty;
			password = string.Empty;
			
			// Kept only for allparams, where it is sent as the authorization_code value.
			_authorizationCode = authorizationCode;
			
			recvScript = script;
			
			versionID=string.Empty;
			downloadUrl=string.Empty;
			downloadReason=string.Empty;
		}
		
        public string name { get; set; }	
        public string nick { get; set; }	
        
        public string server_ip { get; set; }	
		
        public string server_port { get; set; }	
		
        public string project_name { get; set; }	
		
        public string username { get; set; }	
		
        public string password { get; set; }	
        public int status { get; set; }	

        public int server_id { get; set; }	

		public string versionID { get; set; }
		
		public string downloadUrl { get; set; }
		
		public string downloadReason { get; set; }
		
		public int isNewServer { get; set; }
		
		/// <summary>
		/// Not a stored value: get and set go straight through to
		/// GamePlayer.Instance.users.playerId, so assigning it changes the shared player record
		/// instead of this object.
		/// </summary>
		public int platform_userid {
			get{ return GamePlayer.Instance.users.playerId; }
			set{ GamePlayer.Instance.users.playerId = value; }
		}
		
		public override string url {
			get {
				return commonurl + "/common/login360/getUserInfo";
			}
		}
		
		public override string[] allparams
		{
			get {
				return new string[] {
					"authorization_code="+_authorizationCode,
					"plat_id=4"
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
        {
			nio.ReadJsonValue<getUserInfo> (this);
			if(recvScript!=null)
			{
				recvScript.RecvGetUserInfo(this);
			}
			
			return true;
        }
    }
}
