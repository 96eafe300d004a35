/*
 * Request and reply object for the barrack command raiseCountTimeComplete, which sends no
 * parameter besides cmd. Analysis passes this object to nio.ReadJsonValue, then to the Camp's
 * RecvNetBarrack_UpdateDataBarrack when a Camp was given, and always returns true.
 */
using UnityEngine;
using Barrack;


namespace Barrack
{
    public class UpdateDataBarrack : NetDataAnalysisBase
    {
		Camp recvScript;
        public UpdateDataBarrack(Camp script)
        {
            recvScript = script;
        }
		public int needLevel {get;set;}
		public int needCoin {get;set;}
		public int curLevel {get;set;}
		public int curCoin {get;set;}
		public int curBarrackLevel {get;set;}
		public int getSol {get;set;}
		public int remainTime {get;set;}
		
		public override string url
		{
			get{return NetDataAnalysisBase.urlbase + "/sanguo/barrack";}
		}
		
		public override string[] allparams
		{
			get{return new string[]{"cmd=raiseCountTimeComplete"};}
		}
		
        public override bool Analysis(NetIO nio)
        {
			nio.ReadJsonValue(this);
			if(recvScript != null)
			{
				recvScript.RecvNetBarrack_UpdateDataBarrack(this);
			}
            
            return true;
        }
    
    
    }

}
