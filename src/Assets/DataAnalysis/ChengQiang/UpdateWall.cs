/*
 * Request and reply object for the wall command raiseCountTimeComplete. Analysis passes this
 * object to nio.ReadJsonValue, then to the CityWall's Wall_RecvUpdateWall when a CityWall was
 * given, and always returns true.
 */
using UnityEngine;
using ChengQiang;

namespace ChengQiang
{
    public class UpdateWall : NetDataAnalysisBase
    {
		CityWall recvScript;
        public UpdateWall(CityWall script)
        {
            recvScript = script;
        }
		
		public int remainTime{get;set;}
		public int curWallLevel{get;set;}
		public int status{get;set;}
		
		public override string url
		{
			get{return NetDataAnalysisBase.urlbase + "/sanguo/wall";}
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
				recvScript.Wall_RecvUpdateWall(this);
			}
            
            return true;
        }
    
    
    }

}
