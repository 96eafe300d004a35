/*
 * Sends cmd=miner to the prison endpoint with a level and a cage_index, then passes the reply to
 * UIForLaoFangWeiZheMoGroup. curCoin reads and writes GamePlayer.Instance.users.coin_num, so
 * assigning it changes that shared total. Analysis reads the response, runs AnalysisCheck, then
 * notifies the group.
 */
using UnityEngine;

namespace NetLaoFang
{
	/// <summary>
	/// 劳动按钮
	/// </summary>
    public class ZuoKuangGongClick : NetDataAnalysisBase
    {
        UIForLaoFangWeiZheMoGroup recvScript = null;
        private int hao;
        private int ID; 
        /// <summary>
        /// The arguments are level first (_ID) and cage second (_hao), the reverse of
        /// QuBuLieButtonClick's constructor. Swapping them sends the wrong cage_index. Example:
        /// (script, 2, 5) sends "level=2" and "cage_index=5".
        /// </summary>
        public ZuoKuangGongClick(UIForLaoFangWeiZheMoGroup script, int _ID, int _hao)
        {
            slaveName = string.Empty;
            recvScript = script;
            hao = _hao;
            ID = _ID;
            headUrl = string.Empty;
        }
        public int leftTime
        {
            get;
            set;
        }
        public int coin
        {
            get;
            set;
        }
        /// <summary>
        /// curCoin has no storage of its own: both accessors go through users.coin_num.
        /// </summary>
        public int curCoin
        {
            get
            {
                return GamePlayer.Instance.users.coin_num;
            }
            set
            {
                GamePlayer.Instance.users.coin_num = value;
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
        public int slaveLevel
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
                return new string[3] { "cmd=miner",
                        "level=" + ID.ToString(),
                        "cage_index=" + hao.ToString()
                    };
			}
		}

		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			
			AnalysisCheck();
			
			if (recvScript != null)
			{
                recvScript.RecvNetLaofang_ZuoKuangGongClick(this);
			}
			return true;
		}
    }
}
