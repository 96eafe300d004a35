/*
 * Request and reply object for the wall command speedRaiseReq, whose only reply field is needGold.
 * Analysis passes this object to nio.ReadJsonValue, then to the UIForJiaSu's RecvPreJiaSu_JiaSu
 * when one was given, and returns true.
 */
using UnityEngine;
using ChengQiang;


namespace ChengQiang
{
    public class PreJiaSu : NetDataAnalysisBase
    {
		UIForJiaSu recvScript;
        public PreJiaSu(UIForJiaSu script )
        {
            recvScript = script;
        }
		
		public int needGold{get;set;}
		
		public override string url
		{
			get{return NetDataAnalysisBase.urlbase + "/sanguo/wall";}
		}
		
		public override string[] allparams
		{
			get{return new string[]{"cmd=speedRaiseReq"};}
		}
		
        public override bool Analysis(NetIO nio)
        {
			nio.ReadJsonValue(this);
			if(recvScript != null)
			{
				recvScript.RecvPreJiaSu_JiaSu(this);
			}
            
            return true;
        }
    
    
    }

}
