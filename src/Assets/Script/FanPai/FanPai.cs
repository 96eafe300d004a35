/*
 * GetJiangPin sends cmd=main to urlbase plus /sanguo/wall, the same url the ChengQiang classes
 * use, and gives the filled object to UIForFanPai.
 */
using UnityEngine;
namespace FanPai
{
    public class GetJiangPin : NetDataAnalysisBase
    {
        private UIForFanPai recvScript;
        public GetJiangPin(UIForFanPai script)
        {
            recvScript = script;
        }
        public int needGovLevel { get; set; }
        public int needCoin { get; set; }
        public int remainTime { get; set; }
        public int curWallLevel { get; set; }
        public int curCoin { get; set; }
        public int curGovLevel { get; set; }
        /// <summary>
        /// 防御值
        /// </summary>
        public int curDefence { get; set; }
        public int nextDefence { get; set; }
        public int status { get; set; }
        public override string url { get { return urlbase + "/sanguo/wall"; } }
        public override string[] allparams { get { return new string[] { "cmd=main" }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            // The receiver is skipped when null, yet the reply is still read and Analysis returns
            // true.
            if (recvScript != null) recvScript.RecvGetJiangPin(this);
            return true;
        }
    }
}
