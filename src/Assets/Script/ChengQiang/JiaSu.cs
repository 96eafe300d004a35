/*
 * Sends cmd=speedRaiseUp to urlbase plus /sanguo/wall. Analysis passes the object to
 * nio.ReadJsonValue, then hands it to the UIForJiaSu given at construction, unless that script is
 * null.
 */
using UnityEngine;
namespace ChengQiang
{
    public class JiaSu : NetDataAnalysisBase
    {
        private UIForJiaSu recvScript;
        public JiaSu(UIForJiaSu script)
        {
            recvScript = script;
        }
        public int curWallLevel { get; set; }
        public int curGold { get; set; }
        public int status { get; set; }
        public override string url { get { return urlbase + "/sanguo/wall"; } }
        public override string[] allparams { get { return new string[] { "cmd=speedRaiseUp" }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null) recvScript.RecvJiaSu_JiaSu(this);
            return true;
        }
    }
}
