/*
 * Sends cmd=updateGeneral for one general ID and returns the request to UIForQunYingHui. The ID
 * sent comes from the genID field. The gID property is a separate slot, alongside general, flag
 * and reason.
 */
using UnityEngine;

namespace NetQunYingHui
{
	public class GetGeneral : NetDataAnalysisBase
	{
		
		private UIForQunYingHui recvScript;
		public int genID;

		public GetGeneral(UIForQunYingHui script, int _genID)
		{
			reason = string.Empty;
			recvScript = script;
			genID = _genID;
			general = new GeneralView.OneGeneral();
		}
		
		public int gID{get;set;}
		public GeneralView.OneGeneral general { get; set; }
		public int flag{get;set;}
		public string reason{get;set;}
		
		public override string url
		{
			get{ return urlbase + "/sanguo/hero"; }
		}
		public override string[] allparams
		{
			get{ return new string[]{
			"cmd=updateGeneral", "gID=" + genID.ToString()}; }
		}
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);	
			AnalysisCheck();
			if(recvScript != null){
				recvScript.RecvNetQunYingHui_GetGeneral(this);
			}
			return true;
		}
	}
}
