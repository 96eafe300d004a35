/*
 * Request and reply object for the barrack command speedRaiseUp. Analysis passes this object to
 * nio.ReadJsonValue, then to the UIForMsg's RecvNetBarrack_RaiseSpeedUp if one was given, and
 * always returns true.
 */
using UnityEngine;

namespace Barrack
{
    public class SpeedRaiseUp : NetDataAnalysisBase
    {
		UIForMsg recvScript;
        public SpeedRaiseUp(UIForMsg script)
        {
            recvScript = script;
        }
		
		public int curGold{get;set;}
		public int curBarrackLevel{get;set;}
		
		public override string url
		{
			get{return NetDataAnalysisBase.urlbase + "/sanguo/barrack";}
		}
		
		public override string[] allparams
		{
			get{return new string[]{"cmd=speedRaiseUp"};}
		}
		
        public override bool Analysis(NetIO nio)
        {
			nio.ReadJsonValue(this);
			if(recvScript != null)
			{
				recvScript.RecvNetBarrack_RaiseSpeedUp(this);
			}
			
		   return true;
        }
    
    
    }
	
}
