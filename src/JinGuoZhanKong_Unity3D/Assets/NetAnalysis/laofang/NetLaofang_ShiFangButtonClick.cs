/*
 * Sends cmd=liberate with cage_index to the prison endpoint and passes the reply to
 * UIForLaoFangWeiZheMoGroup after reading and checking it. curSol is bound to
 * GamePlayer.Instance.users.sol_num, so assigning it updates that shared count.
 */
using UnityEngine;

namespace NetLaoFang
{
	/// <summary>
	/// 释放按钮单击时
	/// </summary>
	public class ShiFangButtonClick : NetDataAnalysisBase
	{
        UIForLaoFangWeiZheMoGroup recvScript = null;
        private int hao;
        public ShiFangButtonClick(UIForLaoFangWeiZheMoGroup script, int _hao)
        {
            recvScript = script;
            hao = _hao;
            // dec starts empty rather than null.
            dec = string.Empty;
        }
        public int leftTime
        {
            get;
            set;
        }
        /// <summary>
        /// There is no backing field: the getter reads users.sol_num and the setter overwrites it.
        /// </summary>
        public int curSol
        {
            get
            {
                return GamePlayer.Instance.users.sol_num;
            }
            set
            {
                GamePlayer.Instance.users.sol_num = value;
            }
        }
        public string dec
        {
            get;
            set;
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
                return new string[2]{ "cmd=liberate",
                    "cage_index=" + hao.ToString()};
            }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);

            AnalysisCheck();

            if (recvScript != null)
            {
                recvScript.RecvNetLaofang_ShiFangButtonClick(this);
            }
            return true;
        }

    }
}
