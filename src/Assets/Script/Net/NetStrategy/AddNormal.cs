/*
 * Asks /sanguo/strategy, with cmd=addSubPress and the strategy id, for the next level's cost and
 * values. It passes the reply to a SkillForStrategy through RecvNetStrategy_OnTuBiao. Analysis
 * only reads the JSON and calls back; it does not call AnalysisCheck and always returns true.
 */
using UnityEngine;
using Newtonsoft.Json;
//----- 增量策略数值-------
/*------------------------
 * /sanguo/strategy?cmd=addSubPress&uID=123
 * jsonParam={"actionId":2}
 * uiID=123
 * 返回： {         
 *          "need_coin":下一级策略需要铜钱",
 *          "g":下一级升级策略需要时间,
 *          "nextLevel":如果是最高级等级返回0否则返回下一级,
 *          "aff_value1":当前值,
 *          "aff_value2":下一级值,name:部名,kind数值,ID: 升级部ID
 *       }
 *-------------------------*/
namespace NetStrategy
{
    public class AddNormal : NetDataAnalysisBase
    {
        private SkillForStrategy recvScript;
        private int m_nID;

        public AddNormal(SkillForStrategy script,int nID)
        {
            // name and wwww start empty, so they are not null before a reply is read.
            this.name = string.Empty;
            this.wwww = string.Empty;
            this.m_nID = nID;
            recvScript = script;
        }


        public int need_coin { get; set; }

        public int nextLevel { get; set; }

        public int aff_value1 { get; set; }

        public int aff_value2 { get; set; }

        public string name { get; set; }

        public string wwww { get; set; }

        public int kind { get; set; }

        public override string url { get { return urlbase + "/sanguo/strategy"; } }
        /// <summary>
        /// For example, id 4 gives cmd=addSubPress and id=4.
        /// </summary>
        public override string[] allparams { get { return new string[] { "cmd=addSubPress", "id=" + m_nID .ToString()}; } }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);

            if (null != recvScript) recvScript.RecvNetStrategy_OnTuBiao(this);

            return true;
        }
        
    }
}
