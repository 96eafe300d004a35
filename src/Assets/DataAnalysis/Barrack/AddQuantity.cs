/*
 * Request and reply object for the barrack command addQuantity, which sends no parameter besides
 * cmd.
 */
using UnityEngine;
using Barrack;


namespace Barrack
{
    public class AddQuantity : NetDataAnalysisBase
    {
		Camp recvScript;
        public AddQuantity(Camp script)
        {
            recvScript = script;
        }
		
		public int curSol {get;set;}
		public int quantity {get;set;}
		public int remainTime {get;set;}
		
		public override string url
		{
			get{return NetDataAnalysisBase.urlbase + "/sanguo/barrack";}
		}
		
		public override string[] allparams
		{
			get{return new string[]{"cmd=addQuantity"};}
		}
		
        /// <summary>
        /// Passes this object to nio.ReadJsonValue, then to the Camp's RecvNetBarrack_AddQuantity
        /// unless no Camp was given; the result is always true.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
			nio.ReadJsonValue(this);
			if(recvScript != null)
			{
				recvScript.RecvNetBarrack_AddQuantity(this);
			}
            
            return true;
        }
    
    
    }

}
