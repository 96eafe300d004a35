/*
 * Sends cmd=change with a general id to urlbase plus /sanguo/explore. The constructor stores the
 * screen and the id, and allparams sends them. Analysis has nio read the JSON reply into this
 * object, then hands it to RecvNetTanxian_TiHuanWuJiang when a screen was given.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetTanxian
{
    public class changeGeneral : NetDataAnalysisBase
    {
		private UIForTanxian recvScript;
		private int m_nGeneId;
		
		public changeGeneral (UIForTanxian script, int nGeneId)
        {
			recvScript = script;
			m_nGeneId=nGeneId;
			genName = string.Empty;
			head = string.Empty;
		}
		
		
	
		public int flag {get;set;} 
		public string genName { get;set;} 
		public string head {get;set;} 
		public int quality {get;set;} 
		public int curPower {get;set;} 	
			
		public override string url {
			get {
				return urlbase + "/sanguo/explore";
			}
		}
		
		public override string[] allparams
		{
			get {
				return new string[] {
					"cmd=change",
					"generalId="+m_nGeneId.ToString()
				};
			}
		}
		
		public override bool Analysis (NetIO nio)
        {
			nio.ReadJsonValue<changeGeneral> (this);
			if(recvScript!=null)
			{
				recvScript.RecvNetTanxian_TiHuanWuJiang(this);
			}
			
			return true;
        }
    }

}
