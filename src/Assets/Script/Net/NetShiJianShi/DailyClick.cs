/*
 * Fetches the daily task page from /sanguo/dmission with cmd=main: a list of OneDailyMission
 * entries, a list of Box entries and curPercent. Analysis reads the JSON into this object, passes
 * it to RecvNetShiJianShi on a UIForShiJianShi without calling AnalysisCheck, and returns true.
 * Box is also used by BoxClick in the same namespace.
 */
using UnityEngine;
using Newtonsoft.Json;

/**************************************************************
 * 每日任务的点击接口
 * /sanguo/dmission?cmd=main&uID=123
 * jsonParam={"actionId":2}
 * uiID=123
 * 返回：{
 *        "mission" :  [ { 
 *                         "status": 1, 
 *                         "done_num":1, 
 *                         "condition": 2, 
 *                         "descr": "领取联盟战军资"
 *                        }] ,
 *        "box":  [{ 
 *                   "percent": 20 ,
 *                   "status": 1 ,
 *                   "name" : "试炼领取军资" ,
 *                   "number" : 5000
 *                }],
 *        "curPercent" : 20 
 * }
 ***********************************************************/

namespace NetShiJianShi
{
    public class OneDailyMission
    {
        /// <summary>
        /// descr starts empty rather than null, so a default entry still has text to show.
        /// </summary>
        public OneDailyMission()
        {
            this.descr = string.Empty;
        }

        public int status {get; set;}
        
        public int done_num {get; set;}

        public int condition {get; set;}

        public string descr {get; set;}

        

    }

    /// <summary>
    /// One reward box; its name starts empty rather than null.
    /// </summary>
    public class Box
    {
        public Box()
        {
            this.name = string.Empty;
        }

        public int percent {get; set;}

        public int status {get; set;}

        public string name {get; set;}

        public int number { get; set; }

        
    }



    public class DailyClick : NetDataAnalysisBase
    {
        private UIForShiJianShi recvScript;

        public DailyClick(UIForShiJianShi _recvScript)
        {
            recvScript = _recvScript;

            // Both arrays start with one default element, so mission and box are not null before a
            // reply is read.
            this.mission = new OneDailyMission[1];
            this.mission[0] = new OneDailyMission();

            this.box = new Box[1];
            this.box[0] = new Box();

        }


        public OneDailyMission[] mission { get; set; }
        
        public Box[] box { get; set; }

        public int curPercent { get; set; }




        

        public override string url { get { return urlbase + "/sanguo/dmission"; } }
        public override string[] allparams { get { return new string[] { "cmd=main" }; } }

        public override bool Analysis(NetIO nio)
        {             
            nio.ReadJsonValue(this);  

            if (null != recvScript) recvScript.RecvNetShiJianShi(this);

            return true;
        }
    }

}
