/*
 * Sends cmd=finishRaise to /sanguo/strategy with no extra parameters. It gives the reply, which
 * holds the level, remaining time, kind and upgrading id, to a Strategy through
 * updateDateStrategy. remainTime here is a plain int and is not turned into a deadline.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine;
using Newtonsoft.Json;
namespace NetStrategy
{
    public class UpdateDataStrategy : NetDataAnalysisBase
    {
        private Strategy recvScript;

        public UpdateDataStrategy(Strategy script)
        {
            recvScript = script;
        }

        //预留 策略正在升级的策略id
        public int level { get; set; }

        //策略升级剩余时间
        public int remainTime { get; set; }

        public int kind { get; set; }

        public int uping_stra_id { get; set; }

        public override string url { get { return urlbase + "/sanguo/strategy"; } }
        public override string[] allparams { get { return new string[] { "cmd=finishRaise" }; } }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);

            if (null != recvScript) recvScript.updateDateStrategy(this);

            return true;
        }
    }
}
