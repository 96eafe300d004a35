/*
 * Loads the strategy main screen from /sanguo/strategy with cmd=main: the academy level, the id
 * being upgraded and a sys_strategy list of Sys_Strategy entries. Analysis reads the JSON into
 * this object and passes it to RecvMain on a UIForStrategy, without calling AnalysisCheck.
 * remainTime writes through to GamePlayer.Instance.strategy.cd_time, so the cooldown outlives this
 * request.
 */
using UnityEngine;
using Newtonsoft.Json;

/**********************************************
 * 策略界面的数值《< 策略主界面 />》
 * /sanguo/strategy?cmd=main&uID=123
 * jsonParam={"actionId":2}
 * uiID=123
 * 返回策略信息数组： {"strategyLevel":策略院等级, uping_stra_id: 正在升级的策略ID: 0 代表没有策略院正在升级 : strategyRemainTime 策略院升级剩余时间, [{"remainTimes":策略的剩余次数,"need_coin":策略的 消耗铜钱量,"need_gold":策略的消耗元宝数量,"aim":策略的目标,"name":策略的部名}]}
 * 接口备注：返回武将的名称暂时没有数据
 **********************************************/
namespace NetStrategy
{
    public class Sys_Strategy
    {
        /// <summary>
        /// name and pic start empty rather than null.
        /// </summary>
        public Sys_Strategy()
        {
            this.name = string.Empty;
            this.pic = string.Empty;
        }


        public int level { get; set; }


        public int id { get; set; }


        public int next_id { get; set; }


        public int need_gov { get; set; }


        public int affect { get; set; }


        public int need_coin { get; set; }


        public int stype { get; set; }


        public int avail { get; set; }


        public string name { get; set; }


        public string pic { get; set; }

        public int cd_time { get; set; }

        public int aff_value { get; set; }


    }


    // 策略界面
    public class Main : NetDataAnalysisBase
    {
        private UIForStrategy recvScript;

        public Main(UIForStrategy script)
        {
            // One default entry keeps sys_strategy non-null before a reply is read.
            this.sys_strategy = new Sys_Strategy[1];
            this.sys_strategy[0] = new Sys_Strategy();


            recvScript = script;
        }


        public int strategyLevel { get; set; }

        public int uping_stra_id { get; set; }

        public double remainTime
        {
            // Stores when the cooldown ends on the realtimeSinceStartup clock. For example, 60
            // received at 200 seconds stores 260, and the getter returns 260, not the seconds
            // left.
            set { GamePlayer.Instance.strategy.cd_time = value + Time.realtimeSinceStartup; }
            get { return GamePlayer.Instance.strategy.cd_time; }
        }

        public Sys_Strategy[] sys_strategy { get; set; }


        public override string url { get { return urlbase + "/sanguo/strategy"; } }
        public override string[] allparams { get { return new string[] { "cmd=main" }; } }

        public override bool Analysis(NetIO nio)
        {             
            nio.ReadJsonValue(this);  

            if (null != recvScript) recvScript.RecvMain(this);

            return true;
        }
    }
}
