/*
 * Sends the farm addQuantity command with no extra parameters, reads the reply into curFood,
 * quantity and remainTime, and passes itself to Cropland.RecvNetFarm_AddQuantity when a receiver
 * is set; Analysis returns true whatever the reply holds.
 */
using UnityEngine;
using System.Net.Sockets;

namespace Farm
{
    public class AddQuantity : NetDataAnalysisBase
    {
        private Cropland recvScript;
        public AddQuantity(Cropland script)
        {
            this.recvScript = script;
        }

        //用户添加成熟之前的数量以后剩余的粮草数量
        public int curFood { set; get; }
		
		//添加粮草得到粮草数量
        public int quantity { set; get; }
		
		//剩余的成熟时间
        public int remainTime { set; get; }
		
        public override string url
        {
            get { return urlbase + "/sanguo/farm"; }
        }
        
        public override string[] allparams
        {
        	get{ return new string[] { "cmd=addQuantity" };}
        }
        
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            // A null receiver only skips the callback.
            if (recvScript != null)
                recvScript.RecvNetFarm_AddQuantity(this);

            return true;
        }
    }
}
