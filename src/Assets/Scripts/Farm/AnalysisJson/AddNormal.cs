/*
 * Sends the farm addSubPress command, reads the reply into addTime, curCoin and speedGold, and
 * hands the filled object to ZhongShiKa.RecvAddNormal unless no receiver was given.
 */
using UnityEngine;
using System.Net.Sockets;

namespace Farm
{
    public class AddNormal : NetDataAnalysisBase
    {
        private ZhongShiKa recvScript;
        public AddNormal(ZhongShiKa script)
        {
            this.recvScript = script;
        }
		private string _kind;
        //增加可收获时间
        public int addTime { set; get; }
        //添加完加时间以后的现有的钱（银币或者金币）
        public int curCoin { set; get; }
        //添加完加时间以后所需要的金币
        public int speedGold { set; get; }
        public override string url
        {
            get { return urlbase + "/sanguo/farm"; }
        }

        public override string[] allparams
        {
            // The kind is read from the receiver each time the parameters are built, so an index
            // of 3 sends kind=3.
            get { return new string[] { "cmd=addSubPress", "kind=" + recvScript.zhongshiIndex }; }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            
            if (recvScript != null)
                recvScript.RecvAddNormal(this);

            return true;
        }
    }
}
