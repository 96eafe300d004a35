/*
 * Sends the farm speedUpPress command, reads the reply's curGold into this object and passes it to
 * UIForFarmMsg.RecvNetFarm_SpeedUp when a receiver exists; Analysis returns true even with no
 * receiver.
 */
using UnityEngine;
using System.Net.Sockets;

namespace Farm
{
    public class SpeedUpPress : NetDataAnalysisBase
    {
        private UIForFarmMsg recvScript;
        public SpeedUpPress(UIForFarmMsg script)
        {
            this.recvScript = script;
        }

        /// <summary>
        /// Filled from the reply before the callback runs.
        /// </summary>
        public int curGold { set; get; }

        public override string url
        {
            get { return urlbase + "/sanguo/farm"; }
        }

        public override string[] allparams
        {
            get { return new string[] { "cmd=speedUpPress" }; }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
                recvScript.RecvNetFarm_SpeedUp(this);
            return true;
        }
    }
}
