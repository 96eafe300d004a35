/*
 * Requests the list of game servers from the common login server and passes the reply to the
 * KaiShiYouXiGroupForFogin script.
 */
using UnityEngine;
using Newtonsoft.Json;
namespace UserManager
{
    /// <summary>
    /// 获取当前游戏区列表
    /// </summary>
    public class getServerList : NetDataAnalysisBase
    {
        public getServerList(KaiShiYouXiGroupForFogin Script)
        {
            recvScript = Script;
            // A one-entry placeholder keeps serverList non-null if the reply does not replace it.
            serverList = new serverInfo[1];
            serverList[0] = new serverInfo();
        }

        private KaiShiYouXiGroupForFogin recvScript;
        public serverInfo[] serverList { get; set; }
        public override string url
        {
            get { return commonurl + "/common/login/getServerList"; }
        }

        public override string[] allparams
        {
            get { return new string[] { "platid=" + 7 }; }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck();
            if (recvScript != null)
            {
                // Called whether or not flag is 0; any error text has already been shown by
                // AnalysisCheck.
                recvScript.RevcUserManager_getServerList(this);
            }
            return true;
        }
    }
}
