/*
 * Requests details for one user (cmd=playerClick, with uID taken from the _uID field) and gives
 * them to UIForQunyinghuiTanchu. The uID property and the other values stay on this object. face
 * and name start empty, so they are not null before the reply.
 */
using UnityEngine;

namespace NetQunYingHui
{
	public class GetPlayer : NetDataAnalysisBase	
	{
		
		private UIForQunyinghuiTanchu recvScript;
		public int _uID;

		public GetPlayer(UIForQunyinghuiTanchu script, int uID_send)
		{
			recvScript = script;
			face = string.Empty;
			name = string.Empty;
			_uID = uID_send;
		}
		public int flag{get;set;}
		public int uID{get;set;}
		public string face{get;set;}
		public string name{get;set;}
		public int level{get;set;}
		public int rank{get;set;}
		public int team{get;set;}
		public int gID{get;set;}
		
		public override string url
		{
			get{ return urlbase + "/sanguo/hero"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
			"cmd=playerClick", "uID=" + _uID.ToString()}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null){
				recvScript.RecvNetQunYingHui_GetPlayer(this);
			}
			return true;
		}
	}
}
