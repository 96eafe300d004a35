/*
 * Sends cmd=repairWall to the same wall url as PreWeiXiu and reports to the same UIForWeiXiu type.
 * Analysis reads the reply into this object, then calls RecvWeiXiu_WeiXiu unless the receiver is
 * null.
 */
using UnityEngine;
namespace ChengQiang
{
    public class WeiXiu : NetDataAnalysisBase
    {
        private UIForWeiXiu recvScript;
        public WeiXiu(UIForWeiXiu script)
        {
            recvScript = script;
        }
        public int commonMissionStatus { get; set; }
        public int curCoin { get; set; }
        public int status { get; set; }
        public override string url { get { return urlbase + "/sanguo/wall"; } }
        public override string[] allparams { get { return new string[] { "cmd=repairWall" }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null) recvScript.RecvWeiXiu_WeiXiu(this);
            // Returns true whatever status holds; judging it is left to the receiver.
            return true;
        }
    }
}
