/*
 * Request and reply object for the barrack command raisePress, created for either a
 * NormalGroupForBarrack or a UIForMsg receiver.
 */
using UnityEngine;
using Barrack;

namespace Barrack
{
    public class RaiseLevel : NetDataAnalysisBase
    {
		NormalGroupForBarrack recvScript;
		UIForMsg recvScript1;
        public RaiseLevel(NormalGroupForBarrack script)
        {
            recvScript = script;
        }
		public RaiseLevel(UIForMsg script)
        {
            recvScript1 = script;
        }
		
		public int needTime {get;set;}
		public int curCoin {get;set;}
		public int needLevelGold {get;set;}
		
		public override string url
		{
			get{return NetDataAnalysisBase.urlbase + "/sanguo/barrack";}
		}
		
		public override string[] allparams
		{
			get{return new string[]{"cmd=raisePress"};}
		}
		
        /// <summary>
        /// After nio.ReadJsonValue, each receiver that was set gets this object. A constructor sets
        /// only one, so at most one call runs, and the result is always true.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
			nio.ReadJsonValue(this);
			if(recvScript != null)
			{
				recvScript.RecvNetBarrack_RaiseLevel(this);
			}
			if(recvScript1 != null)
			{
				recvScript1.RecvNetBarrack_RaiseLevel(this);		
			}
			
		   return true;
        }
    
    
    }

}
