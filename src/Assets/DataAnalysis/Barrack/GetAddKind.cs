/*
 * Request and reply object for the barrack command addPress, built for either a
 * XunLianGroupForBarrack or a UIForMsg receiver. Analysis passes this object to nio.ReadJsonValue,
 * then to whichever receiver was set.
 */
using UnityEngine;
using Barrack;

namespace Barrack
{
    public class GetAddKind : NetDataAnalysisBase
    {
		XunLianGroupForBarrack recvScript;
		UIForMsg recvScript1;
        public GetAddKind(XunLianGroupForBarrack script)
        {
			// Both constructors create sysBarrack before any reply is read, so it is already set
			// when Analysis runs.
			sysBarrack = new Sys_Barrack();
            recvScript = script;
        }
		
		public GetAddKind(UIForMsg script)
        {
			sysBarrack = new Sys_Barrack();
            recvScript1 = script;
        }
		
		public int addKind{get;set;}
		public int needGold{get;set;}
		public Sys_Barrack sysBarrack{get;set;}
		
		public override string url
		{
			get{return NetDataAnalysisBase.urlbase + "/sanguo/barrack";}
		}
		
		public override string[] allparams
		{
			get{return new string[]{"cmd=addPress"};}
		}
		
        public override bool Analysis(NetIO nio)
        {
			// Each constructor fills only one receiver field, so at most one of the two calls
			// below runs.
			nio.ReadJsonValue(this);
			if(recvScript != null)
			{
				recvScript.RecvNetBarrack_GetAddKind(this);
			}
			if(recvScript1 != null)
			{
				recvScript1.RecvNetBarrack_GetAddKind(this);
			}
			
			
		   return true;
        }
    
    
    }

}
