/*
 * Sends cmd=receive to the giftlogins endpoint and passes the reply to LianXu_Group. curCoin and
 * curGold are bound to GamePlayer.Instance.users.coin_num and gold_num, so assigning them updates
 * those shared totals. Analysis reads the response, runs AnalysisCheck, then notifies the group.
 */
using UnityEngine;

namespace NetLianXuDengLu
{
    ///<summary>
    ///连续登录领奖
	///</summary>
    public class LingJiang : NetDataAnalysisBase
    {
		LianXu_Group recvScript = null;
		public LingJiang(LianXu_Group script)
		{
            // list starts with one default listObject instead of null.
            list = new listObject[1] { new listObject() };
			recvScript = script;
		}

        public listObject[] list
        {
            get;
            set;
        }
        /// <summary>
        /// The getter and setter both go to users.coin_num; this object keeps no copy.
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
        /// <summary>
        /// This works the same way for users.gold_num: any assignment here replaces the shared gold
        /// value at once.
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
				return urlbase + "/sanguo/giftlogins";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				return new string[1]{"cmd=receive"};
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			
			AnalysisCheck();
			
			if (recvScript != null)
			{
				recvScript.Recv_NetLianXuDengLu_LingJiang(this);
			}
			return true;
		}
    }
}
