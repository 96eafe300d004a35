/*
 * Claims the reward of a large task by sending cmd=complete with the task id mID to
 * /sanguo/cmission. It then hands the parsed reward amounts and resource totals to a
 * RenwuBigGourpForRenwu. Apart from the receiver type and the callback it calls, the request and
 * its fields match GetRewardSmall. Analysis reads the JSON, runs AnalysisCheck, notifies the
 * receiver and returns true.
 */
using UnityEngine;
using Newtonsoft.Json;


/***********************************************
 * 
 * 获得大的任务的奖励
 * /sanguo/cmission?cmd=complete&mID=6
 * jsonParam={"actionId":2}
 * uiID=123
 * 返回：{ status: 0,coin_att: attCoin, order_att: attOrder, exp_att: attExp}
 * 
 * **********************************************/
namespace NetRenwu
{
    public class GetRewardBig : NetDataAnalysisBase
    {


        private RenwuBigGourpForRenwu recvScript;

        /// <summary>
        /// mID is public and is read each time allparams is built, so changing it after
        /// construction changes the task id that is sent.
        /// </summary>
        public int mID;
         
        public GetRewardBig(RenwuBigGourpForRenwu script, int _mID)
        {
            recvScript = script;

            this.mID = _mID;
        }



        public int Status { get; set; }

        public int flag { get; set; }

        public int coin_att { get; set; }

        public int gold_att { get; set; }

        public int order_att { get; set; }

        public int food_att { get; set; }

        public int pop_att { get; set; }

        public int sol_att { get; set; }

        public int inte_att { get; set; }
        
        public int exp_att { get; set; }

        public int order_num { get; set; }

        public int pop_num { get; set; }

        public int coin_num { get; set; }

        public int gold_num { get; set; }

        public int food_num { get; set; }

        public int inte_num { get; set; }

        public int exp { get; set; }

        public int exp_need { get; set; }

        public int level { get; set; }

        

        public override string url { get { return urlbase + "/sanguo/cmission"; } }
        /// <summary>
        /// For example, mID 6 gives the parameters cmd=complete and mID=6.
        /// </summary>
        public override string[] allparams { get { return new string[] { "cmd=complete", "mID=" + mID.ToString() }; } }

        public override bool Analysis(NetIO nio)
        {         
            nio.ReadJsonValue(this);

            AnalysisCheck();

            if (null != recvScript) recvScript.RecvNetRenwu_GetRewardBig(this);




            return true;
        }
    }










}
