/*
 * Fetches the task list from /sanguo/cmission with cmd=main and delivers it to a UIForRenWu. Each
 * entry of list is a sys_mission whose property names match the keys of the reply. Analysis reads
 * the JSON into this object, runs AnalysisCheck, then calls RecvNetRenwu_GetCurStatus, and it
 * returns true in every case.
 */
using UnityEngine;
using Newtonsoft.Json;

/**********************************************
 * 
 * 任务
 * /sanguo/cmission?cmd=main&uID=123
 * jsonParam={"actionId":2}
 * uiID=123
 * 返回： list{id:1, tilte:"aa", go_act:"xxxxx", descr："返回优质英雄"}
 * 
 * **********************************************/
namespace NetRenwu
{
    public class sys_mission
    {
        /// <summary>
        /// The four string fields start empty instead of null, so a fresh sys_mission has text to
        /// show before any values are read.
        /// </summary>
        public sys_mission()
        {
            this.title = string.Empty;
            this.go_act = string.Empty;
            this.descr = string.Empty;
            this.target = string.Empty;
        }

        public int id { get; set; }

        public string title { get; set; }

        public string go_act { get; set; }

        public string descr { get; set; }

        public int pre_id { get; set; }

        public int next_id { get; set; }

        public int status1 { get; set; }

        public string target { get; set; }

        public int condition { get; set; }

        public int coin_att { get; set; }

        public int gold_att { get; set; }

        public int order_att { get; set; }

        public int exp_att { get; set; }

        public int food_att { get; set; }

        public int pop_att { get; set; }

        public int sol_att { get; set; }

        public int inte_att { get; set; }

        public int lead_level { get; set; }

        public int finish_num { get; set; }
        

    }






    public class GetCurStatus : NetDataAnalysisBase
    {


        private UIForRenWu recvScript; 
       
        public GetCurStatus(UIForRenWu script)
        {
            recvScript = script;

            // list holds one default sys_mission until a reply is read, so it is not null right
            // after construction.
            this.list = new sys_mission[1];
            this.list[0] = new sys_mission();
        }



        public sys_mission[] list { get; set; }
         

        public override string url { get { return urlbase + "/sanguo/cmission"; } }
        public override string[] allparams { get { return new string[] { "cmd=main" }; } }

        public override bool Analysis(NetIO nio)
        {         
            nio.ReadJsonValue(this);

            AnalysisCheck();

            // The receiver is checked for null, so this request can be built with no screen to
            // notify; in that case the reply is only read and checked.
            if (null != recvScript) recvScript.RecvNetRenwu_GetCurStatus(this);

            return true;
        }
    }


}
