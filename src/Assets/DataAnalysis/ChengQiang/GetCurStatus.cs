/*
 * Request and reply object for the wall command main, sent to the wall endpoint under urlbase.
 * Analysis passes this object to nio.ReadJsonValue, then to the UIForChengQiang's
 * RecvChengQiang_GetCurStatus if one was given, and always returns true.
 */
using UnityEngine;
using ChengQiang;


namespace ChengQiang
{
    /// <summary>
    /// Same class name as Barrack.GetCurStatus; only the namespace tells them apart.
    /// </summary>
    public class GetCurStatus : NetDataAnalysisBase
    {
		UIForChengQiang recvScript;
        public GetCurStatus(UIForChengQiang script )
        {
            recvScript = script;
        }
		
		public int needGovLevel{get;set;}
		public int needCoin{get;set;}
		public int remainTime{get;set;}
		public int curWallLevel{get;set;}
		public int curCoin{get;set;}
		public int curGovLevel{get;set;}
		public int curDefence{get;set;}
		public int nextDefence{get;set;}
		public int status{get;set;}
		public int ismaxlevel{get;set;}
		public override string url
		{
			get{return NetDataAnalysisBase.urlbase + "/sanguo/wall";}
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
				recvScript.RecvChengQiang_GetCurStatus(this);
			}
            
            return true;
        }
    
    
    }

}
