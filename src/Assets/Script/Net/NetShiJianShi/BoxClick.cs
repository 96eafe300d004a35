/*
 * Sends a box click, as cmd=boxClick with the box index, to /sanguo/dmission and passes the parsed
 * reply to a UIForShiJianShi through RecvBoxClick. Unlike most requests here, Analysis reads the
 * JSON and calls back without calling AnalysisCheck, and it returns true.
 */
using UnityEngine;
using Newtonsoft.Json;

/********************************************
 * 宝箱点击接口
 * /sanguo/dmission?cmd=boxClick&box=1&uID=123
 * jsonParam={"actionId":2}
 * uiID=123
 * 返回宝箱信息数组
 * box :[ { "name" : "试炼领取军资",
 *          "curCoin" : xxx,
 *          "curGold" : xxx,
 *          "userLevel" : xxx   }]
 **********************************************/
namespace NetShiJianShi
{
    public class BoxClick : NetDataAnalysisBase
    {
        private int index;
        private UIForShiJianShi recvScript;

        public BoxClick(UIForShiJianShi _recvScript, int _index)
        {
            recvScript = _recvScript;

            // index is fixed at construction and becomes the box= value; for example, 1 sends
            // box=1.
            this.index = _index;

            // Box is the type declared with the daily task request in this namespace. One default
            // entry keeps box non-null before a reply is read.
            this.box = new Box[1];
            this.box[0] = new Box();
        }

       
        public Box[] box { get; set; }

        public int curCoin { get; set; }

        public int curGold { get; set; }

        public int userLevel { get; set; }

        public override string url { get { return urlbase + "/sanguo/dmission"; } }
        public override string[] allparams { get { return new string[] { "cmd=boxClick" , "box=" + index.ToString()}; } }

        public override bool Analysis(NetIO nio)
        {             
            nio.ReadJsonValue(this);  

            if (null != recvScript) recvScript.RecvBoxClick(this);

            return true;
        }
    }

}
