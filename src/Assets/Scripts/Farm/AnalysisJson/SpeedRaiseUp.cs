/*
 * Sends the farm speedRaiseUp command, reads the reply into curGold and curFarmLevel, and hands
 * the object to UIForFarmMsg.RecvNetFarm_RaiseSpeedUp if a receiver was given, returning true
 * either way.
 */
using UnityEngine;
using System.Net.Sockets;

namespace Farm
{
    public class SpeedRaiseUp : NetDataAnalysisBase
    {
        private UIForFarmMsg recvScript;
        public SpeedRaiseUp(UIForFarmMsg script)
        {
            this.recvScript = script;
        }

        /// <summary>
        /// Set from the reply before the receiver is called.
        /// </summary>
        public int curGold { set; get; }
		
		//农场增加后的等级
        public int curFarmLevel { set; get; }

        public override string url
        {
            get { return urlbase + "/sanguo/farm"; }
        }

        public override string[] allparams
        {
        	get{ return new string[] { "cmd=speedRaiseUp" };}
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
                recvScript.RecvNetFarm_RaiseSpeedUp(this);
            return true;
        }
    }
}
