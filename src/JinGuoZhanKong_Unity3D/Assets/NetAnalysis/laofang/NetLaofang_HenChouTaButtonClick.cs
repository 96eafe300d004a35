/*
 * Sends cmd=goldcatch with cage_index to the prison endpoint and passes the reply to
 * UIForLaoFangWeiZheMoGroup. curGold has no backing field: it reads and writes
 * GamePlayer.Instance.users.gold_num, so setting it changes the gold value every other reader of
 * that record sees. Analysis reads the response, runs AnalysisCheck, then notifies the group.
 */
using UnityEngine;

namespace NetLaoFang
{
	/// <summary>
	/// 恨仇他按钮
	/// </summary>
	public class HenChouTaButtonClick : NetDataAnalysisBase
	{
        UIForLaoFangWeiZheMoGroup recvScript = null;
        private int hao;
        public HenChouTaButtonClick(UIForLaoFangWeiZheMoGroup script, int _hao)
        {
            slaveName = string.Empty;
            recvScript = script;
            hao = _hao;
            headUrl = string.Empty;
        }
        public int slaveLevel
        {
            get;
            set;
        }
        public int leftTime
        {
            get;
            set;
        }
        public int gold
        {
            get;
            set;
        }
        /// <summary>
        /// Any assignment here lands in users.gold_num at once, with no check on the value.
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
        public int tortureNumber
        {
            get;
            set;
        }
        public int cmStatus
        {
            get;
            set;
        }
        public string slaveName
        {
            get;
            set;
        }
        public string headUrl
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
                return new string[2] { "cmd=goldcatch",
                    "cage_index=" + hao.ToString()};
			}
		}

		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			
			AnalysisCheck();
			
			if (recvScript != null)
			{
                recvScript.RecvNetLaofang_HenChouTaButtonClick(this);
			}
			return true;
		}

    }
}
