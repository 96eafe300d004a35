/*
 * Upgrades a strategy by sending cmd=raisePress with its kind to /sanguo/strategy. It then hands
 * the cooldown and the remaining copper to a SkillForStrategy through
 * RecvNetStrategy_QuerenShengjicelue. No AnalysisCheck runs, and Analysis returns true.
 */
using UnityEngine;
using Newtonsoft.Json;

//--------------------策略界面处理------
/*-------------------------------------
 * 升级策略的返回值
 * /sanguo/strategy?cmd=raisePress&uID=123
 * jsonParam={"actionId":2}
 * uiID=123
 * 返回：{"cd_time":CD时间,"coin":策略升级后铜钱数}
 * cd_time : 升级策略CD时间
 * coin : 升级策略后所剩的铜钱数
 *--------------------------------------*/

namespace NetStrategy
{
    public class RaisePress : NetDataAnalysisBase
    {
        private SkillForStrategy recvScript;
        private int m_nKind;

        public RaisePress(SkillForStrategy script,int nKind)
        {
            m_nKind = nKind;
            recvScript = script;
        }

        //策略升级时间

        public int cd_time { get; set; }

        //策略剩余铜钱数 
        public int coin { get; set; }


        public override string url { get { return urlbase + "/sanguo/strategy"; } }
        /// <summary>
        /// A kind is sent here, not an id; m_nKind is fixed at construction.
        /// </summary>
        public override string[] allparams { get { return new string[] { "cmd=raisePress", "kind=" + m_nKind .ToString() }; } }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);

            if (null != recvScript) recvScript.RecvNetStrategy_QuerenShengjicelue(this);

            return true;
        }
    }
}
