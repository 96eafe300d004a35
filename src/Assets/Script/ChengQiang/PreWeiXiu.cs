/*
 * Asks the wall endpoint with cmd=repairReq. Analysis reads the reply into this object, then gives
 * it, needCoin included, to the UIForWeiXiu receiver if one was supplied.
 */
using UnityEngine;
namespace ChengQiang
{
    public class PreWeiXiu : NetDataAnalysisBase
    {
        private UIForWeiXiu recvScript;
        public PreWeiXiu(UIForWeiXiu script)
        {
            recvScript = script;
        }

        public int needCoin { get; set; }
        public override string url { get { return urlbase + "/sanguo/wall"; } }
        public override string[] allparams { get { return new string[] { "cmd=repairReq" }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null) recvScript.RecvPreWeiXiu_WeiXiu(this);
            return true;
        }
    }
}
