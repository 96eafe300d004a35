/*
 * Fetches the lobby start data from urlbase and turns it into the shared player state. Nearly
 * every property is a pass-through to GamePlayer.Instance, so constructing this object already
 * overwrites the player's name, picture, officer name, head list and leader list with
 * placeholders, and the reply writes into the same objects. Timers arrive as seconds remaining,
 * and Analysis converts each one into an absolute deadline on Time.realtimeSinceStartup before
 * copying it into the matching building, strategy or gift record. It finishes by setting
 * GamePlayer.Instance.gameState to Error, NewbieLogin or FinishStart, which is how the outcome is
 * reported.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UserManager
{
    /// <summary>
    /// 登陆游戏大厅开始游戏初始化数据
    /// </summary>
    class Start : NetDataAnalysisBase
    {
        /// <summary>
        /// The one-element arrays, holding an empty string and a default FishList, give head and
        /// fishList a non-null value before any reply arrives. generalName and the other
        /// users-backed properties need GamePlayer.Instance.users to exist already.
        /// </summary>
        public Start()
        {
            generalName = string.Empty;
            generalPic = string.Empty;
            officer_name = string.Empty;
            weekGift = new int[1];
            head = new string[1];
            head[0] = string.Empty;
            fishList = new NetNewbie.FishList[1];
            fishList[0] = new NetNewbie.FishList();
        }
        /// <summary>
        /// fishList maps to GamePlayer.Instance.leadList, so assigning an array replaces the shared
        /// reference held there.
        /// </summary>
        public NetNewbie.FishList[] fishList
        {
            get { return GamePlayer.Instance.leadList; }
            set { GamePlayer.Instance.leadList = value; }
        }
        public string[] head
        {
            get { return GamePlayer.Instance.head; }
            set { GamePlayer.Instance.head = value; }
        }
        /// <summary>
        /// Each *FinishTime and *CdTime property holds the raw seconds-left value from the reply.
        /// It stays local until Analysis adds the current time and stores the result on the
        /// building record.
        /// </summary>
        public double houseFinishTime { get; set; }
        public double houseCdTime { get; set; }
        public Data_House house
        {
            get { return GamePlayer.Instance.house; }
            set { GamePlayer.Instance.house = value; }
        }
        public double barrackFinishTime { get; set; }
        public double barrackCdTime { get; set; }
        public Data_Barrack barrack
        {
            get { return GamePlayer.Instance.barrack; }
            set { GamePlayer.Instance.barrack = value; }
        }
        public int[] weekGift { get; set; }

        public double farmFinishTime { get; set; }
        public double farmCdTime { get; set; }
        public Data_Farm farm
        {
            get { return GamePlayer.Instance.farm; }
            set { GamePlayer.Instance.farm = value; }
        }
        public double holeTime { get; set; }
        public Data_Cangbaodong cangbaodong
        {
            get { return GamePlayer.Instance.cangbaodong; }
            set { GamePlayer.Instance.cangbaodong = value; }
        }//藏宝洞
        public double hospitalFinishTime { get; set; }
        public double hospitalCdTime { get; set; }
        public Data_Hospital hospital
        {
            get { return GamePlayer.Instance.hospital; }
            set { GamePlayer.Instance.hospital = value; }
        }//书店

        public double hotelCdTime
        { get; set; }
        public Data_Hotel hotel//客栈
        {
            get { return GamePlayer.Instance.hotel; }
            set { GamePlayer.Instance.hotel = value; }
        }//客栈

        public double arrowtowerCdTime { get; set; }//箭塔城防等级
        public Data_Arrow_Tower arrowtower
        {
            get { return GamePlayer.Instance.arrowtower; }
            set { GamePlayer.Instance.arrowtower = value; }
        }//箭塔城防等级
        public double wallCdTime { get; set; }//城墙城防等级
        public Data_Wall wall
        {
            get { return GamePlayer.Instance.wall; }
            set { GamePlayer.Instance.wall = value; }
        }//城墙城防等级
        public double governCdTime { get; set; }
        public double governFinishTime { get; set; }
        public Data_Government government
        {
            get { return GamePlayer.Instance.government; }
            set { GamePlayer.Instance.government = value; }
        }//工会

        /// <summary>
        /// Unlike the plain pass-throughs, this setter stores Time.realtimeSinceStartup plus the
        /// incoming value, so reading it back returns an absolute deadline rather than what was
        /// set. Example: setting 600 when realtimeSinceStartup is 50 makes the getter return 650.
        /// </summary>
        public float truce_end
        {
            get { return GamePlayer.Instance.users.freeTimeGov; }
            set { GamePlayer.Instance.users.freeTimeGov = Time.realtimeSinceStartup + value; }
        }//免战时间
        public string generalPic
        {
            get { return GamePlayer.Instance.users.generalPic; }
            set { GamePlayer.Instance.users.generalPic = value; }
        }//头像
        public string generalName
        {
            get { return GamePlayer.Instance.users.generalName; }
            set { GamePlayer.Instance.users.generalName = value; }
        }//侠客名
        public double dGroundCdTime { get; set; }
        public int dGroundLevel
        {
            get { return GamePlayer.Instance.ground.level; }
            set { GamePlayer.Instance.ground.level = value; }
        }//道场等级

        public int dGroundState
        {
            get { return GamePlayer.Instance.ground.status; }
            set { GamePlayer.Instance.ground.status = value; }
        }//道场状态

        public double strategy_cdTime { get; set; }//战略CD剩余时间
        public int strategy_kind { get; set; }//战略种类
        public int strategy_status { get; set; }//特有状态

        public int server_id
        {
            get { return GamePlayer.Instance.serverId; }
            set { GamePlayer.Instance.serverId = value; }
        }
        public int rate_def
        {
            get { return GamePlayer.Instance.rate; }
            set { GamePlayer.Instance.rate = value; }
        }

        public Data_Strategy strategy
        {
            get { return GamePlayer.Instance.strategy; }
            set { GamePlayer.Instance.strategy = value; }
        }//战略数据

        public double giftNeedTime { get; set; }

        public Data_NewGift newgift
        {
            get { return GamePlayer.Instance.newgift; }
            set { GamePlayer.Instance.newgift = value; }
        }

        /// <summary>
        /// Assigning users replaces the whole GamePlayer.Instance.users object, and every other
        /// users-backed property here reads from that new object afterwards.
        /// </summary>
        public Users users
        {
            get { return GamePlayer.Instance.users; }
            set { GamePlayer.Instance.users = value; }
        }
        public string officer_name
        {
            get { return GamePlayer.Instance.users.officer_name; }
            set { GamePlayer.Instance.users.officer_name = value; }
        }

        public int noticeStatus
        {
            get { return GamePlayer.Instance.users.noticeStatus; }
            set { GamePlayer.Instance.users.noticeStatus = value; }
        }

        public int xinxiStatus
        {
            get { return GamePlayer.Instance.users.xinxiStatus; }
            set { GamePlayer.Instance.users.xinxiStatus = value; }
        }//只做显示用 看过后不变
        public int noticeId { get; set; }
        public int cardStatus { get; set; }//资格权限
        public int branchId { get; set; }//所在据点ID
        public int battleType { get; set; }//无界战：2020是锁定摊，2019是为打开

        /// <summary>
        /// Uses the same absolute-deadline conversion as truce_end, applied when the value is
        /// assigned rather than inside Analysis.
        /// </summary>
        public float order_recover_left
        {
            get { return GamePlayer.Instance.order_recover_left; }
            set { GamePlayer.Instance.order_recover_left = value + Time.realtimeSinceStartup; }
        } // 酒馆 秘令时间

        public int friends
        {
            get { return GamePlayer.Instance.users.friends; }
            set { GamePlayer.Instance.users.friends = value; }
        }//好友数量

        public int xsdlb
        {
            get { return GamePlayer.Instance.users.xsdlb; }
            set { GamePlayer.Instance.users.xsdlb = value; }
        }//新手单抽状态

        public int czdlb
        {
            get { return GamePlayer.Instance.users.czdlb; }
            set { GamePlayer.Instance.users.czdlb = value; }
        }//充值50抽状态

        public int djdlb
        {
            get { return GamePlayer.Instance.users.djdlb; }
            set { GamePlayer.Instance.users.djdlb = value; }
        }//单单抽状态



        public override string url
        {
            get { return urlbase + "/sanguo/start360"; }
        }

        public override string[] allparams
        {
            // The request carries a single empty parameter and no other data.
            get { return new string[] { string.Empty }; }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            // On failure GameState.Error is set and no timer is converted. Any pass-through
            // setters that ReadJsonValue already invoked have still written into
            // GamePlayer.Instance.
            if (flag == 0)
            {
                GamePlayer.Instance.gameState = GameState.Error;
                return false;
            }
            // Each line turns seconds remaining into a deadline. Example: houseCdTime 30, read
            // when Time.realtimeSinceStartup is 100, gives house.cd_time 130. house, barrack, farm
            // and the other records must be non-null at this point, either from earlier state or
            // from this reply.
            house.finish_time = houseFinishTime + Time.realtimeSinceStartup;
            house.cd_time = houseCdTime + Time.realtimeSinceStartup;
            barrack.finish_time = barrackFinishTime + Time.realtimeSinceStartup;
            barrack.cd_time = barrackCdTime + Time.realtimeSinceStartup;
            farm.finish_time = farmFinishTime + Time.realtimeSinceStartup;
            farm.cd_time = farmCdTime + Time.realtimeSinceStartup;
            cangbaodong.next_time = holeTime + Time.realtimeSinceStartup;
            hospital.finish_time = hospitalFinishTime + Time.realtimeSinceStartup;
            hospital.cd_time = hospitalCdTime + Time.realtimeSinceStartup;
            wall.cd_time = wallCdTime + Time.realtimeSinceStartup;
            // arrowtowerCdTime is cast to float before the addition, so this sum is computed in
            // float rather than in double like the neighbouring lines.
            arrowtower.cd_time = (float)arrowtowerCdTime + Time.realtimeSinceStartup;
            hotel.cd_time = hotelCdTime + Time.realtimeSinceStartup;
            GamePlayer.Instance.ground.cd_time = dGroundCdTime + Time.realtimeSinceStartup;
            strategy.cd_time = strategy_cdTime + Time.realtimeSinceStartup;
            // strategy_kind and strategy_status are copied unchanged; only the cd time is shifted.
            strategy.kind = strategy_kind;
            strategy.status = strategy_status;
            government.finish_time = governFinishTime + Time.realtimeSinceStartup;
            government.cd_time = governCdTime + Time.realtimeSinceStartup;
            newgift.giftNeedTime = giftNeedTime + Time.realtimeSinceStartup;

            // cardStatus, branchId and battleType are auto-properties, so they reach
            // GamePlayer.Instance only through these copies.
            GamePlayer.Instance.cardStatus = cardStatus;
            GamePlayer.Instance.branchId = branchId;
            GamePlayer.Instance.battleType = battleType;


            // newr_index is read from the users record, which this reply may have replaced through
            // the users property. A value of 0 sends the game into the newbie flow; any other
            // value finishes the start.
            if (GamePlayer.Instance.users.newr_index == 0)
            {
                GamePlayer.Instance.gameState = GameState.NewbieLogin;
            }
            else
            {
                GamePlayer.Instance.gameState = GameState.FinishStart;
            }
            return true;
        }



    }
}
