/*
 * Requests the main status of the hero gathering screen from /sanguo/hero with cmd=main and hands
 * it to a UIForQunYingHui. Analysis has the NetIO read its JSON into this object, then calls
 * AnalysisCheck, then passes the object to the receiver, and it always returns true. remainTime
 * keeps no state of its own: it writes through to GamePlayer.Instance.users, so its value outlives
 * this request object.
 */
using UnityEngine;
using Newtonsoft.Json;  

/******************************************************
 *
 * 联盟群英会初始化
 * /sanguo/hero?cmd=main&uID=123
 * Post:
 * jsonParam={"actionId":2}
 * uiID = 123
 * 返回数据：{"remainCount" : 4 ,"player" : [{"level":23,"id":123,"userName":"name"}],"rank":10,"winCount":40}
 * player.id
 * player.userName
 * player.level
 * **********************************************************/

namespace NetQunYingHui
{
    public class GetCurStatus : NetDataAnalysisBase
    {
        private UIForQunYingHui recvScript; 

        public GetCurStatus(UIForQunYingHui script)
        {
            recvScript = script;

            // general and a one-element player array are created up front, so these properties are
            // not null before a reply has been read.
            this.general = new GeneralView.OneGeneral();
            this.player = new player[1];
            this.player[0] = new player();
        }

        //返回全局数据 武将数据
        public GeneralView.OneGeneral general { get; set; }

        //剩余次数
        public int remainCount {get; set;}

        //连胜后对手的基本信息
        public player[] player {get; set;}

        //排名
        public int rank { get; set; }

        //连胜次数
        public int winCount {get; set;}

        //当天玩家已获得的联盟币
        public int getScore { get; set; }

        //改变武将视图消失的剩余时间
        public float remainTime
        {
            // Stores an absolute deadline on the realtimeSinceStartup clock, not the duration. For
            // example, 30 received at 100 seconds stores 130, and the getter then returns 130, not
            // 30.
            set { GamePlayer.Instance.users.remainTimeMainQYH = value + Time.realtimeSinceStartup; }
            get { return GamePlayer.Instance.users.remainTimeMainQYH; }
        }

        //武将视图state为3的时候是否可领取
        public int isGet { get; set; }
        

        public int flag { get; set; }

        public override string url { get { return urlbase + "/sanguo/hero"; } }
        public override string[] allparams { get { return new string[] { "cmd=main" }; } }

        public override bool Analysis(NetIO nio)
        {             
            nio.ReadJsonValue(this); 

            AnalysisCheck();

            if (null != recvScript) recvScript.RecvNetQunYingHui_GetCurStatus(this);

            return true;
        }
    }

}
