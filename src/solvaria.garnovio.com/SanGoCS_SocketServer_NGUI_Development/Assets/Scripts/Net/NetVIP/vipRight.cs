/*
 * Requests the VIP page for a chosen level with cmd=scrollPage and vip_level. It has nio read the
 * JSON reply into this object and runs AnalysisCheck. It then hands the object to
 * RecvNetVIP_vipRight on the VIP group screen.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetVIP
{
    public class vipRight : NetDataAnalysisBase
    {
		private UIForVIPGroup recvScript;
		/// <summary>
		/// Level to request, sent as vip_level; the public vip_level property below is separate and
		/// is never sent.
		/// </summary>
		private int viphao;
		
		public vipRight (UIForVIPGroup script,int _viphao)
        {
			name = string.Empty;
			itemName = string.Empty;
			itemPic = string.Empty;
			
			viphao = _viphao;
			recvScript = script;
		}
		
		public int vip_level {get;set;}
		public int flag {get;set;} 
		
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

		public override string url {
			get {
				return urlbase + "/sanguo/vip";
			}
		}
		
		public override string[] allparams
		{
			get {
				return new string[] {
					"cmd=scrollPage",
					"vip_level="+viphao.ToString()
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
        {
			nio.ReadJsonValue<vipRight> (this);
			AnalysisCheck();
			if(recvScript!=null)
			{
				recvScript.RecvNetVIP_vipRight(this);
			}
			
			return true;
        }
	}
}
