/*
 * Request and reply classes for urlbase plus /sanguo/battle. allparams builds each query from a
 * cmd value and ids held in fields, and Analysis passes the object to nio.ReadJsonValue, then to
 * the UI script given at construction. Classes that accept several UI types keep the receiver as
 * an object with a string tag, then switch on the tag to cast it back. Constructors touch
 * GamePlayer.Instance: PuTongStatus writes nowRealInst and GetJingYing writes nowHeroInst, while
 * one JYChouJiang_Ask constructor reads nowHeroInst back. ChouJiang and JYChouJiang read card
 * choices from GamePlayer.Instance and map their cur properties onto GamePlayer.Instance.users.
 */
using UnityEngine;
namespace ChuZheng
{
    /// <summary>
    /// Carries no id: the query is fixed, and the reply's list and count go to
    /// RecvChuZheng_JingYing.
    /// </summary>
    public class JingYing : NetDataAnalysisBase
    {
        private UIForChuZheng recvScript;
        public JingYing(UIForChuZheng script)
        {
            // list starts with one default OneFuBen, so receivers see an entry instead of null
            // before a reply is read.
            list = new OneFuBen[1];
            list[0] = new OneFuBen();
            recvScript = script;
        }
        public OneFuBen[] list { get; set; }
        public int count { get; set; }
        public override string url { get { return urlbase + "/sanguo/battle"; } }
        /// <summary>
        /// Only kind differs from PuTong's query (kind=0). Both classes send cmd=subClick to the
        /// same url and use the same list and count shape.
        /// </summary>
        public override string[] allparams { get { return new string[] {"cmd=subClick", "kind=1"}; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null) recvScript.RecvChuZheng_JingYing(this);
            return true;
        }
    }
    /// <summary>
    /// Mirrors JingYing but reports through RecvChuZheng_PuTong.
    /// </summary>
    public class PuTong : NetDataAnalysisBase
    {
        private UIForChuZheng recvScript;
        public PuTong(UIForChuZheng script)
        {
            list = new OneFuBen[1];
            list[0] = new OneFuBen();
            recvScript = script;
        }
        public OneFuBen[] list { get; set; }
        public int count { get; set; }
        public override string url { get { return urlbase + "/sanguo/battle"; } }
        public override string[] allparams { get { return new string[] { "cmd=subClick", "kind=0" }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null) recvScript.RecvChuZheng_PuTong(this);
            return true;
        }
    }
    public class PuTongStatus : NetDataAnalysisBase
    {
        /// <summary>
        /// recvObject is typed object so one field can hold any of three script types. ObjName
        /// tells Analysis which cast and Recv call to make.
        /// </summary>
        private object recvObject;
        private string ObjName;
        /// <summary>
        /// Filled only by the Encounter constructor; under the other constructors it keeps
        /// OneJieSuan defaults.
        /// </summary>
        public OneJieSuan jiesuan = new OneJieSuan();

        /// <summary>
        /// Built from a UIForNewbieLead, yet tagged FuBenView like the next constructor. Analysis
        /// tells the two apart by recvObject's exact runtime type.
        /// </summary>
        public PuTongStatus(UIForNewbieLead script, int _id)
        {
            list = new OneGuanQia[1];
            list[0] = new OneGuanQia();
            battleName = string.Empty;
            instID = _id;
            recvObject = script;
            ObjName = "FuBenView";
            // Every constructor records the stage id in GamePlayer.Instance.nowRealInst at
            // construction, before any request is sent. A later PuTongStatus therefore replaces
            // the value.
            GamePlayer.Instance.nowRealInst = _id;
        }
        public PuTongStatus(FuBenView script, int _id)
        {
            list = new OneGuanQia[1];
            list[0] = new OneGuanQia();
            battleName = string.Empty;
            instID = _id;
            recvObject = script;
            ObjName = "FuBenView";
            GamePlayer.Instance.nowRealInst = _id;
        }
        /// <summary>
        /// Same script type as the Encounter constructor below, but tagged UIMainForChuZhengScroll.
        /// Analysis then uses the one-argument RecvPuTongStatus and sends no settlement.
        /// </summary>
        public PuTongStatus(UIMainForChuZheng script, int _id)
        {
            list = new OneGuanQia[1];
            list[0] = new OneGuanQia();
            battleName = string.Empty;
            instID = _id;
            recvObject = script;
            ObjName = "UIMainForChuZhengScroll";
            GamePlayer.Instance.nowRealInst = _id;
        }
        /// <summary>
        /// Builds the request from a finished battle. The id comes from dataF.IID, and the
        /// settlement in jiesuan is copied field by field from dataF.force; Analysis later sends it
        /// along with the reply.
        /// </summary>
        public PuTongStatus(UIMainForChuZheng script, Encounter.Encounter dataF)
        {
            list = new OneGuanQia[1];
            list[0] = new OneGuanQia();
            battleName = string.Empty;
            instID = dataF.IID;
            jiesuan.jieguo = dataF.force.final;
            jiesuan.genExp = dataF.force.getGenExp;
            jiesuan.userExp = dataF.force.getUserExp;
            jiesuan.deadSol = dataF.force.deadSol;
            jiesuan.injureSol = dataF.force.injuredSol;
            jiesuan.gold = dataF.force.gold;
            // jiesuan.instID takes the value just set from dataF.IID, so settlement and request
            // name the same battle.
            jiesuan.instID = instID;
            jiesuan.curGold = dataF.force.curGold;
            jiesuan.curInjured = dataF.force.curInjured;
            jiesuan.remind = dataF.force.lineRemind;
            // levelup is only ever set to true here. When isUpLevel is false it keeps the false
            // from OneJieSuan's constructor.
            if (dataF.force.isUpLevel) {
                jiesuan.levelup = true;
            }
            recvObject = script;
            ObjName = "UIMainForChuZheng";
            GamePlayer.Instance.nowRealInst = instID;
        }

        public OneGuanQia[] list { get; set; }
        /// <summary>
        /// 后三个通关条件是否已经完成 每一位为1则对应为已经完成 一共三位
        /// </summary>
        public int gift { get; set; }
        /// <summary>
        /// 当前关卡总共可以获得的星 12星是一个显示形式 12个星对应显示3颗4级专武级别的玄铁
        /// </summary>
        public int totalStar { get; set; }
        /// <summary>
        /// 当前关卡已经获得的星
        /// </summary>
        public int curStar { get; set; }
        public string battleName { get; set; }
        public int instID { get; set; }
        public int nextId { get; set; }
        public int preId { get; set; }
        public int bid { get; set; }
        public override string url { get { return urlbase + "/sanguo/battle"; } }
        /// <summary>
        /// The query carries the instID property, for example instID=27 for an id of 27, next to
        /// cmd=singleClick.
        /// </summary>
        public override string[] allparams { get { return new string[] { "cmd=singleClick", "instID=" + instID }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            // With a null recvObject no receiver is called, but the reply is still read and true
            // is returned.
            if (recvObject != null)
            {
                switch (ObjName)
                {
                    case "FuBenView":
                        // GetType().Equals matches only the exact UIForNewbieLead type. Any other
                        // object under the FuBenView tag goes to the FuBenView cast.
                        if (recvObject.GetType().Equals(typeof(UIForNewbieLead)))
                        {
                            (recvObject as UIForNewbieLead).RecvPuTongStatus(this);
                        }
                        else
                        {
                            (recvObject as FuBenView).RecvPuTongStatus(this);
                        }
                        break;
                    case "UIMainForChuZheng":
                        (recvObject as UIMainForChuZheng).RecvPuTongStatus(this, jiesuan);
                        break;
                    case "UIMainForChuZhengScroll":
                        (recvObject as UIMainForChuZheng).RecvPuTongStatus(this);
                        break;
                }

            }
            return true;
        }
    }
    public class GetJingYing : NetDataAnalysisBase
    {
        private FuBenView recvScript;
        /// <summary>
        /// Also stores instID in GamePlayer.Instance.nowHeroInst. The UIForJingYingJieSuan
        /// constructor of JYChouJiang_Ask later reads this value back as its id.
        /// </summary>
        public GetJingYing(FuBenView script, int _id)
        {
            // item and groupList each start with one default element and the strings start empty,
            // so none of them is null before the reply is read.
            item = new OneJiangPin[1];
            item[0] = new OneJiangPin();
            groupList = new OneWuJiang[1];
            groupList[0] = new OneWuJiang();
            name = string.Empty;
            title = string.Empty;
            pic = string.Empty;
            instID = _id;
            GamePlayer.Instance.nowHeroInst = instID;
            recvScript = script;
        }
        public int level { get; set; }
        public int exp { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public OneJiangPin[] item { get; set; }
        public OneWuJiang[] groupList { get; set; }
        public int coin { get; set; }
        public int groupNum { get; set; }
        public int instID { get; set; }
        public string name { get; set; }
        public int heroLeft { get; set; }
        public override string url { get { return urlbase + "/sanguo/battle"; } }
        public override string[] allparams { get { return new string[] { "cmd=heroClick", "instID=" + instID }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            // recvScript is called without a null check, so this class needs a non-null FuBenView.
            recvScript.RecvGetJingYing(this);
            return true;
        }
    }
    public class GetGuanQia : NetDataAnalysisBase
    {
        /// <summary>
        /// Held as UnityEngine.Object. ObjName picks which of the two script types it is cast back
        /// to in Analysis.
        /// </summary>
        private UnityEngine.Object recvObject;
        private string ObjName;
        /// <summary>
        /// id is private and kept apart from the reply properties, so the instID sent is always the
        /// constructor's value.
        /// </summary>
        private int id;
        public GetGuanQia(UIForGuanQia script, int _id)
        {
            // Both constructors set the same defaults and differ only in receiver and tag.
            item = new OneJiangPin[1];
            item[0] = new OneJiangPin();
            name = string.Empty;
            lineup = string.Empty;
            pic = string.Empty;
            difficulty = string.Empty;
            branchName = string.Empty;
            id = _id;
            recvObject = script;
            ObjName = "UIForGuanQia";
        }
        public GetGuanQia(UIForChuZhengChouJiang script, int _id)
        {
            item = new OneJiangPin[1];
            item[0] = new OneJiangPin();
            name = string.Empty;
            lineup = string.Empty;
            pic = string.Empty;
            difficulty = string.Empty;
            branchName = string.Empty;
            id = _id;
            recvObject = script;
            ObjName = "UIForChuZhengChouJiang";
        }

        public int country { get; set; }
        public int star { get; set; }
        public int level { get; set; }
        /// <summary>
        /// 0 进行中 1 已结束
        /// </summary>
        public int order { get; set; }
        public string name { get; set; }
        public string lineup { get; set; }
        public string pic { get; set; }
        public int exp { get; set; }
        public string difficulty { get; set; }
        public OneJiangPin[] item { get; set; }
        public string branchName { get; set; }
        public override string url { get { return urlbase + "/sanguo/battle"; } }
        public override string[] allparams { get { return new string[] { "cmd=castleClick", "instID=" + id }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            // If recvObject is null or ObjName matches no case, no receiver is called.
            if (recvObject != null)
            {
                switch (ObjName)
                {
                    case "UIForGuanQia":
                        (recvObject as UIForGuanQia).RecvGetGuanQia(this);
                        break;
                    case "UIForChuZhengChouJiang":
                        (recvObject as UIForChuZhengChouJiang).RecvGetGuanQia(this);
                        break;
                }
            }
            return true;
        }
    }
    public class ChouJiang_Ask : NetDataAnalysisBase
    {
        private int id;
        private object recvScript;
        private string recvName;

        /// <summary>
        /// Ignores its instID argument and takes GamePlayer.Instance.nowInst instead; the
        /// UIMainForMyCountry constructor uses the argument.
        /// </summary>
        public ChouJiang_Ask(UIForChuZhengJieSuan script, int instID)
        {
            card = new OneJiangPin[1];
            card[0] = new OneJiangPin();
            // needGold and needCoin start as one-element arrays holding 0, alongside card with its
            // one default prize.
            needGold = new int[1];
            needCoin = new int[1];
            id = GamePlayer.Instance.nowInst;
            recvScript = script;
            recvName = "UIForChuZhengJieSuan";
        }

        public ChouJiang_Ask(UIMainForMyCountry script, int instID)
        {
            card = new OneJiangPin[1];
            card[0] = new OneJiangPin();
            needGold = new int[1];
            needCoin = new int[1];
            id = instID;
            recvScript = script;
            recvName = "UIMainForMyCountry";
        }
        public int curCoin { get; set; }
        public int instId { get; set; }
        public int curGold { get; set; }
        public OneJiangPin[] card { get; set; }
        public int[] needGold { get; set; }
        public int[] needCoin { get; set; }
        public override string url { get { return urlbase + "/sanguo/battle"; } }
        /// <summary>
        ///  kind 1: 抽奖
        ///  instID 战斗的ID
        /// </summary>
        public override string[] allparams { get { return new string[] { "cmd=getGiftClick", "instID=" + id, "kind=1" }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                // recvName decides the cast; a null recvScript or an unknown tag means no receiver
                // call.
                switch (recvName)
                {
                    case "UIForChuZhengJieSuan":
                        (recvScript as UIForChuZhengJieSuan).RecvChouJiang_Ask(this);
                        break;
                    case "UIMainForMyCountry":
                        (recvScript as UIMainForMyCountry).RecvChouJiang_Ask(this);
                        break;
                }
            }
            return true;
        }
    }
    public class ChouJiang : NetDataAnalysisBase
    {
        private int id;
        private UIForChuZhengChouJiang recvScript;
        public ChouJiang(UIForChuZhengChouJiang script, int instID)
        {
            // id is fixed here from instID and sent as instID in allparams with kind=1.
            card = new OneJiangPin[1];
            card[0] = new OneJiangPin();
            id = instID;
            recvScript = script;
        }
        /// <summary>
        /// These cur properties have no storage of their own. Reads and writes go to
        /// GamePlayer.Instance.users, so anything that sets them on this object changes the
        /// player's shared totals.
        /// </summary>
        public int curCoin { get { return GamePlayer.Instance.users.coin_num; } set { GamePlayer.Instance.users.coin_num = value; } }
        public int curGold { get { return GamePlayer.Instance.users.gold_num; } set { GamePlayer.Instance.users.gold_num = value; } }
        public int curSol { get { return GamePlayer.Instance.users.sol_num; } set { GamePlayer.Instance.users.sol_num = value; } }
        public int curPop { get { return GamePlayer.Instance.users.pop_num; } set { GamePlayer.Instance.users.pop_num = value; } }
        public int curFood { get { return GamePlayer.Instance.users.food_num; } set { GamePlayer.Instance.users.food_num = value; } }
        public OneJiangPin[] card { get; set; }
        public int curOrder { get { return GamePlayer.Instance.users.order_num; } set { GamePlayer.Instance.users.order_num = value; } }
        public int curExp { get { return GamePlayer.Instance.users.exp; } set { GamePlayer.Instance.users.exp = value; } }
        public override string url { get { return urlbase + "/sanguo/battle"; } }
        /// <summary>
        ///  cmd=selCard
        ///  kind 1表示普通副本使用 2表示精英副本使用
        ///  instID 玩家选择的那场战斗
        ///  order 玩家选择翻开的那张牌
        ///  delCard 还没有翻开的牌的位置 除了已经翻开的牌 数组长度至少为1 至多为4
        ///  例：[0,1,2,3,4]
        /// </summary>
        public override string[] allparams
        {
            get
            {
                // Joins exactly the first five entries of GamePlayer.Instance.card, so card must
                // hold at least five. For example, card {3,0,4,1,2} gives tt = [3,0,4,1,2].
                string tt = "["
                    + GamePlayer.Instance.card[0]
                    + "," + GamePlayer.Instance.card[1]
                    + "," + GamePlayer.Instance.card[2]
                    + "," + GamePlayer.Instance.card[3]
                    + "," + GamePlayer.Instance.card[4]
                    + "]";
                // order and delCard are read from GamePlayer.Instance each time allparams is read,
                // not when the object is built, so selectedCard and card must be set before then.
                return new string[] { "cmd=selCard", "instID=" + id, "kind=1", "order=" + GamePlayer.Instance.selectedCard, "delCard=" + tt };
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null) recvScript.RecvChouJiang(this);
            return true;
        }
    }
    public class GetJiangLi : NetDataAnalysisBase
    {
        private UIMainForChuZheng recvScript;
        public GetJiangLi(UIMainForChuZheng script, int _id)
        {
            // instID is sent back as is in cmd=getStarGift.
            instID = _id;
            recvScript = script;
        }
        public int getGold { get; set; }
        public int getCoin { get; set; }
        public int curCoin { get; set; }
        public int curGold { get; set; }
        public int instID { get; set; }
        public override string url { get { return urlbase + "/sanguo/battle"; } }
        public override string[] allparams { get { return new string[] { "cmd=getStarGift", "instID=" + instID }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            // The receiver is called without a null check, as in GetJingYing, so script must not
            // be null.
            recvScript.RecvGetJiangLi(this);
            return true;
        }
    }
    public class JYChouJiang_Ask : NetDataAnalysisBase
    {
        private int id;
        private object recvScript;
        private string recvName;

        public JYChouJiang_Ask(UIForJingYingJieSuan script, int instID)
        {
            card = new OneJiangPin[1];
            card[0] = new OneJiangPin();
            needGold = new int[1];
            needCoin = new int[1];
            // Ignores the instID argument and uses GamePlayer.Instance.nowHeroInst, the value the
            // last GetJingYing stored. A GetJingYing for the right battle must be built before
            // this one.
            id = GamePlayer.Instance.nowHeroInst;
            recvScript = script;
            recvName = "UIForJingYingJieSuan";
        }
        public JYChouJiang_Ask(UIMainForMyCountry script, int instID)
        {
            card = new OneJiangPin[1];
            card[0] = new OneJiangPin();
            needGold = new int[1];
            needCoin = new int[1];
            // This constructor uses the instID argument directly, as ChouJiang_Ask's
            // UIMainForMyCountry one does.
            id = instID;
            recvScript = script;
            recvName = "UIMainForMyCountry";
        }
        public int curCoin { get; set; }
        public int instId { get; set; }
        public int curGold { get; set; }
        public OneJiangPin[] card { get; set; }
        public int[] needGold { get; set; }
        public int[] needCoin { get; set; }
        public override string url { get { return urlbase + "/sanguo/battle"; } }
        /// <summary>
        ///  kind 2: 抽奖
        ///  instID 战斗的ID
        /// </summary>
        public override string[] allparams { get { return new string[] { "cmd=getGiftClick", "instID=" + id, "kind=2" }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                // A null recvScript or an unknown recvName means no receiver call.
                switch (recvName)
                {
                    case "UIForJingYingJieSuan":
                        (recvScript as UIForJingYingJieSuan).RecvJYChouJiang_Ask(this);
                        break;
                    case "UIMainForMyCountry":
                        (recvScript as UIMainForMyCountry).RecvJYChouJiang_Ask(this);
                        break;
                }
            }
            return true;
        }
    }
    public class JYChouJiang : NetDataAnalysisBase
    {
        private int id;
        private UIForJingYingChouJiang recvScript;
        public JYChouJiang(UIForJingYingChouJiang script, int instID)
        {
            card = new OneJiangPin[1];
            card[0] = new OneJiangPin();
            id = instID;
            recvScript = script;
        }
        /// <summary>
        /// As in ChouJiang, these read and write GamePlayer.Instance.users directly rather than
        /// fields of this object.
        /// </summary>
        public int curCoin { get { return GamePlayer.Instance.users.coin_num; } set { GamePlayer.Instance.users.coin_num = value; } }
        public int curGold { get { return GamePlayer.Instance.users.gold_num; } set { GamePlayer.Instance.users.gold_num = value; } }
        public int curSol { get { return GamePlayer.Instance.users.sol_num; } set { GamePlayer.Instance.users.sol_num = value; } }
        public int curPop { get { return GamePlayer.Instance.users.pop_num; } set { GamePlayer.Instance.users.pop_num = value; } }
        public int curFood { get { return GamePlayer.Instance.users.food_num; } set { GamePlayer.Instance.users.food_num = value; } }
        public OneJiangPin[] card { get; set; }
        public int curOrder { get { return GamePlayer.Instance.users.order_num; } set { GamePlayer.Instance.users.order_num = value; } }
        public int curExp { get { return GamePlayer.Instance.users.exp; } set { GamePlayer.Instance.users.exp = value; } }
        public override string url { get { return urlbase + "/sanguo/battle"; } }
        /// <summary>
        ///  cmd=selCard
        ///  kind 1表示普通副本使用 2表示精英副本使用
        ///  instID 玩家选择的那场战斗
        ///  order 玩家选择翻开的那张牌
        ///  delCard 还没有翻开的牌的位置 除了已经翻开的牌 数组长度至少为1 至多为4
        ///  例：[0,1,2,3,4]
        /// </summary>
        public override string[] allparams
        {
            get
            {
                // Builds the same five-entry delCard list as ChouJiang, so the same five-entry
                // minimum on card holds. Of the params, only kind=2 differs.
                string tt = "["
                    + GamePlayer.Instance.card[0]
                    + "," + GamePlayer.Instance.card[1]
                    + "," + GamePlayer.Instance.card[2]
                    + "," + GamePlayer.Instance.card[3]
                    + "," + GamePlayer.Instance.card[4]
                    + "]";
                return new string[] { 
                    "cmd=selCard", 
                    "instID=" + id, 
                    "kind=2", 
                    "order=" + GamePlayer.Instance.selectedCard, 
                    "delCard=" + tt };
            }
        }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null) recvScript.RecvJYChouJiang(this);
            return true;
        }
    }
    public class ZengJia : NetDataAnalysisBase
    {
        private UIForJingYing recvScript;
        private int id;
        public ZengJia(UIForJingYing script, int instID)
        {
            // This id goes out as hero_id rather than instID.
            id = instID;
            recvScript = script;
        }
        public int heroTimes { get; set; }
        public int curGold { get; set; }
        public override string url { get { return urlbase + "/sanguo/battle"; } }
        /// <summary>
        /// Takes its id from the constructor; unlike GetJingYing, it does not touch
        /// GamePlayer.Instance.
        /// </summary>
        public override string[] allparams { get { return new string[] { "cmd=heroTimesClick", "hero_id=" + id }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null) recvScript.RecvChuZheng_ZengJia(this);
            return true;
        }
    }
    public class AskZengJia : NetDataAnalysisBase
    {
        private UIForJingYing recvScript;
        public AskZengJia(UIForJingYing script)
        {
            recvScript = script;
        }
        public int needGold { get; set; }
        public override string url { get { return urlbase + "/sanguo/battle"; } }
        /// <summary>
        /// Carries no id, unlike ZengJia, which shares the receiver type and the endpoint.
        /// </summary>
        public override string[] allparams { get { return new string[] { "cmd=heroTimes" }; } }
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            if (recvScript != null) recvScript.RecvChuZheng_AskZengJia(this);
            return true;
        }
    }
}
