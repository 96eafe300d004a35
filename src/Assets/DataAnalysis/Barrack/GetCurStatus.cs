/*
 * Request and reply object for the barrack command main, sent to the barrack endpoint under
 * urlbase. Analysis passes this object to nio.ReadJsonValue and then to the
 * NormalGroupForBarrack's RecvNetBarrack_GetCurStatus. It skips that call when no receiver was
 * given and always returns true.
 */
using UnityEngine;
using Barrack;


namespace Barrack
{
    public class GetCurStatus : NetDataAnalysisBase
    {
		NormalGroupForBarrack recvScript;
        public GetCurStatus(NormalGroupForBarrack script)
        {
            recvScript = script;
        }
		public int needLevel {get;set;}
		public int needCoin {get;set;}
		public int curLevel {get;set;}
		public int curCoin {get;set;}
		public int curBarrackLevel {get;set;}
		public int getSol {get;set;}
		public int maxLevel{get;set;}
		public int ismaxlevel{get;set;}
		public override string url
		{
			get{return NetDataAnalysisBase.urlbase + "/sanguo/barrack";}
		}
		
		public override string[] allparams
		{
			get{return new string[]{"cmd=main"};}
		}
		
        public override bool Analysis(NetIO nio)
        {
			nio.ReadJsonValue(this);
			if(recvScript != null)
			{
				recvScript.RecvNetBarrack_GetCurStatus(this);
			}
            
            return true;
        }
    
    
    }

}
