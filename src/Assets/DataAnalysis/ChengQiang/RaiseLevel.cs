/*
 * Request and reply object for the wall command raisePress. Analysis passes this object to
 * nio.ReadJsonValue, then to the UIForChengQiang's RecvChengQiang_RaiseLevel when one was given,
 * and returns true.
 */
using UnityEngine;
using ChengQiang;


namespace ChengQiang
{
    /// <summary>
    /// Shares its name with Barrack.RaiseLevel, which uses the barrack endpoint instead.
    /// </summary>
    public class RaiseLevel : NetDataAnalysisBase
    {
		UIForChengQiang recvScript;
        public RaiseLevel(UIForChengQiang script)
        {
            recvScript = script;
        }
		
		public int needTime{get;set;}
		public int curCoin{get;set;}
		public int status{get;set;}
		
		public override string url
		{
			get{return NetDataAnalysisBase.urlbase + "/sanguo/wall";}
		}
		
		public override string[] allparams
		{
			get{return new string[]{"cmd=raisePress"};}
		}
		
        public override bool Analysis(NetIO nio)
        {
			nio.ReadJsonValue(this);
			if(recvScript != null)
			{
				recvScript.RecvChengQiang_RaiseLevel(this);
			}
            
            return true;
        }
    
    
    }

}
