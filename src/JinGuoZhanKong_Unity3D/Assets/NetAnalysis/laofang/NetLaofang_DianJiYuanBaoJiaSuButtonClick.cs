/*
 * Sends cmd=speedUpClick with cage_index to the prison endpoint. After the response is read and
 * checked, it passes the reply, which carries needGold, to LaoFangGroup.
 */
using UnityEngine;

namespace NetLaoFang
{
	/// <summary>
	/// 点击元宝加速按钮单击时
	/// </summary>
	public class DianJiYuanBaoJiaSuButtonClick : NetDataAnalysisBase
	{
        LaoFangGroup recvScript = null;
        private int hao;
        public DianJiYuanBaoJiaSuButtonClick(LaoFangGroup script, int _hao)
        {
            recvScript = script;
            hao = _hao;
        }
        public int needGold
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
                // hao is sent as cage_index. Example: 0 gives "cage_index=0".
                return new string[2]{ "cmd=speedUpClick",
                    "cage_index=" + hao.ToString()};
            }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);

            AnalysisCheck();

            if (recvScript != null)
            {
                recvScript.RecvNetLaofang_DianJiYuanBaoJiaSuButtonClick(this);
            }
            return true;
        }
    }
}
