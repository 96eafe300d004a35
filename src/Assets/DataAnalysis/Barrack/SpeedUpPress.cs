/*
 * Request and reply object for the barrack command speedUpPress. Analysis passes this object to
 * nio.ReadJsonValue, then to the UIForMsg's RecvNetBarrack_SpeedUp if one was given, and always
 * returns true.
 */
using UnityEngine;

namespace Barrack
{
    public class SpeedUpPress : NetDataAnalysisBase
    {
		UIForMsg recvScript;
        public SpeedUpPress(UIForMsg script)
        {
            recvScript = script;
        }
		
		public int curGold{get;set;}
		
		public override string url
		{
			get{return NetDataAnalysisBase.urlbase + "/sanguo/barrack";}
		}
		
		public override string[] allparams
		{
			get{return new string[]{"cmd=speedUpPress"};}
		}
		
        public override bool Analysis(NetIO nio)
        {
			nio.ReadJsonValue(this);
			if(recvScript != null)
			{
				recvScript.RecvNetBarrack_SpeedUp(this);
			}
			
		   return true;
        }
    
    
    }
	
}
