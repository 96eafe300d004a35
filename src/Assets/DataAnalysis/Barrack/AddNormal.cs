/*
 * Request and reply object for the barrack command addSubPress. url and allparams describe the
 * request; Analysis hands this object to nio.ReadJsonValue, then to the XunLianKa script's
 * RecvAddNormal, and returns true either way.
 */
using UnityEngine;
using Barrack;

namespace Barrack
{
    public class AddNormal : NetDataAnalysisBase
    {
		XunLianKa  recvScript;
        public AddNormal(XunLianKa script)
        {
            recvScript = script;
        }
		
		string _kind;
		
		public int addTime{get;set;}
		public int curPop{get;set;}
		public int curCoin{get;set;}
		public int speedGold{get;set;}
		
		
		public override string url
		{
			get{return NetDataAnalysisBase.urlbase + "/sanguo/barrack";}
		}
		
		public override string[] allparams
		{
			// kind is rebuilt from the script's current xunLianIndex on every read.
			get{return new string[]{"cmd=addSubPress", "kind=" + recvScript.xunLianIndex.ToString()};}
		}
		
        public override bool Analysis(NetIO nio)
        {
			nio.ReadJsonValue(this);
			if(recvScript != null)
			{
				recvScript.RecvAddNormal(this);
			}
			
			
		   return true;
        }
    
    
    }
	
}
