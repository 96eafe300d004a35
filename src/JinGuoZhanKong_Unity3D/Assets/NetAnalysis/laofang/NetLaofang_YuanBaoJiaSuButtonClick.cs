/*
 * Sends cmd=speedUp with cage_index to the prison endpoint and gives the reply to LaoFangGroup
 * once it is read and AnalysisCheck has run. curGold reads and writes
 * GamePlayer.Instance.users.gold_num directly.
 */
using UnityEngine;

namespace NetLaoFang
{
	/// <summary>
	/// 元宝加速按钮单击时
	/// </summary>
	public class YuanBaoJiaSuButtonClick : NetDataAnalysisBase
	{
        LaoFangGroup recvScript = null;
        private int hao;
        public YuanBaoJiaSuButtonClick(LaoFangGroup script, int _hao)
        {
            recvScript = script;
            hao = _hao;
        }
        public int cmStatus
        {
            get;
            set;
        }
        /// <summary>
        /// Setting this replaces the shared users.gold_num, so every other reader of that field
        /// sees the new value.
        /// </summary>
        public int curGold
        {
            get
            {
                return GamePlayer.Instance.users.gold_num;
            }
            set
            {
                GamePlayer.Instance.users.gold_num = value;
            }
        }
        public override string url
        {
            get
            {
                return urlbase + "/sanguo/prison";
            }
        }

        public override string[] allparams
        {
            get
            {
                return new string[2]{ "cmd=speedUp",
                    "cage_index=" + hao.ToString()};
            }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);

            AnalysisCheck();

            if (recvScript != null)
            {
                recvScript.RecvNetLaofang_YuanBaoJiaSuButtonClick(this);
            }
            return true;
        }

    }
}
