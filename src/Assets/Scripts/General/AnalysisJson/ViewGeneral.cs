/*
 * Builds the requests for the general commands and turns each reply into an object for the UI
 * script that asked for it. Each request class keeps its receiver and the ids given to its
 * constructor, names its endpoint through url and its command's key=value pairs through allparams.
 * In Analysis it reads the reply into its public properties through nio.ReadJsonValue, calls
 * AnalysisCheck, then calls the receiver's matching Recv method if a receiver is set, and returns
 * true. Plain classes such as OneGeneral, GenEquip, OneEquip and SkillBook describe the elements
 * those replies carry. Constructors give strings an empty value and arrays one default element, so
 * those fields are non-null before any reply is read.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using GeneralView;

    namespace GeneralView
    {
        /// <summary>
        /// Data for one general as the replies describe it; the constructor only sets name and head
        /// to empty strings, so every numeric property starts at 0 and only those two strings are
        /// non-null by default.
        /// </summary>
        public class OneGeneral
        {
            public OneGeneral()
            {
                this.name = System.String.Empty;
                this.head = System.String.Empty;
            }

            public int userid { set; get; }
            public int id { set; get; }
            public int hp { set; get; }
            public int att { set; get; }
            public int def { set; get; }
            public int quality { set; get; }
            public int exp { set; get; }
            public int exp_need { set; get; }
            public int level { set; get; }
            public int country_id { set; get; }
            public string name { set; get; }
            public int sol { set; get; }
            public int status { set; get; }
            public string head { set; get; }
            public int warPower { set; get; }
            public int power { set; get; }
        }

        /// <summary>
        /// Element type of SubClick1.lineUp; its five string properties start empty and lineup_iso
        /// starts at 0.
        /// </summary>
        public class WarMethod
        {
            public WarMethod()
            {
                name = String.Empty;
                descr = String.Empty;
                suppress_name = String.Empty;
                suppressed_name = String.Empty;
                pic = String.Empty;
            }

            public string name { set; get; }

            public string descr { set; get; }

            public string suppress_name { set; get; }

            public string suppressed_name { set; get; }

            public int lineup_iso { set; get; }

            public string pic { set; get; }
        }

        /// <summary>
        /// Requests the generals for one kind and passes the list and the two counts to
        /// UIForWuJiang.RecvGeneralView_ViewGeneral.
        /// </summary>
        public class ViewGeneral : NetDataAnalysisBase
        {
            private UIForWuJiang recvScript;
            /// <summary>
            /// Sent unchanged as the kind parameter; a kind of 2 becomes the pair kind=2.
            /// </summary>
            private int kind;
            public ViewGeneral(UIForWuJiang script, int _kind)
            {
                // Seeds general with one empty OneGeneral, so a receiver indexing [0] finds an
                // object until the array is reassigned.
                general = new OneGeneral[1];
                general[0] = new OneGeneral();
                this.recvScript = script;
                this.kind = _kind;
            }

            public OneGeneral[] general { set; get; }

            public int maxGeneralNum { set; get; }

            public int curGeneralNum { set; get; }

            /// <summary>
            /// Every request class in this namespace except Unprotect uses this /sanguo/general
            /// path under urlbase.
            /// </summary>
            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                get { return new string[] { "cmd=viewGeneral", "kind="+ kind.ToString() }; }
            }

            public override bool Analysis(NetIO nio)
            {
                // The reply is read before AnalysisCheck and the callback, so the receiver gets
                // this object with the reply's values already in place.
                nio.ReadJsonValue(this);
                AnalysisCheck();
                // A null receiver only skips the callback; the method still returns true.
                if (recvScript != null)
                    recvScript.RecvGeneralView_ViewGeneral(this);

                return true;
            }
        }

        /// <summary>
        /// Fetches detail for one general by gID and hands general, lineup, goldSay, the skill
        /// strings and maxLevel to UIForWuJiangLieZhuan.RecvGeneralView_GeneralClick.
        /// </summary>
        public class GeneralClick : NetDataAnalysisBase
        {
            private UIForWuJiangLieZhuan recvScript;
            private int gID;
            public GeneralClick(UIForWuJiangLieZhuan script, int _gid)
            {
                this.recvScript = script;
                this.general = new OneGeneral();
                // lineup starts as a one-element array holding an empty string, so lineup[0] is
                // readable before the reply.
                this.lineup = new string[1];
                lineup[0] = String.Empty;
                this.goldSay = String.Empty;
                this.skillPic = String.Empty;
                this.skillName = String.Empty;
                this.skillDescr = String.Empty;
                this.gID = _gid;
            }

            public OneGeneral general { set; get; }

            public string[] lineup { set; get; }

            public string goldSay { set; get; }

            public string skillPic { set; get; }

            public string skillName { set; get; }

            public string skillDescr { set; get; }

            public int maxLevel { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                // gID is formatted with ToString, so gID 15 gives the pair gID=15.
                get { return new string[] { "cmd=generalClick", "gID=" + gID.ToString() }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvGeneralView_GeneralClick(this);

                return true;
            }
        }

        /// <summary>
        /// First sub-tab request for a general: it delivers general, curLineup, sol, lineUp, check
        /// and duty to ItemForWuJiangXinXi.RecvGeneralView_SubClick1.
        /// </summary>
        public class SubClick1 : NetDataAnalysisBase
        {
            private ItemForWuJiangXinXi recvScript;
            private int gID;
            public SubClick1(ItemForWuJiangXinXi script, int _gid)
            {
                this.recvScript = script;
                this.gID = _gid;
                this.general = new OneGeneral();
                // sol and lineUp each get one default element, 0 and an empty WarMethod, so
                // neither is null before the reply.
                this.sol = new int[1];
                sol[0] = 0;
                this.lineUp = new WarMethod[1];
                lineUp[0] = new WarMethod();
            }

            public OneGeneral general { set; get; }

            public int curLineup { set; get; }

            public int[] sol { set; get; }

            public WarMethod[] lineUp { set; get; }

            public int check { set; get; }

            public int duty { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                // The three subClick classes differ only in the subKind and pS they send: 1 and 1
                // here, 2 and 4 in SubClick2, 3 and 4 in SubClick3.
                get { return new string[] { "cmd=subClick", "gID=" + gID.ToString(), "subKind=1", "pS=1" }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvGeneralView_SubClick1(this);

                return true;
            }
        }


        /// <summary>
        /// Element of the genEquip arrays used by SubClick2, PutOn, PutOff, ViewEquip and Weapon;
        /// genEquipPic starts empty and the numbers at 0.
        /// </summary>
        public class GenEquip
        {
            public GenEquip()
            {
                this.genEquipPic = System.String.Empty;
            }

            public string genEquipPic { set; get; }

            public int genEquipKind { set; get; }

            public int genEquipId { set; get; }
            
            public int genQuality { set; get; }
        }

        /// <summary>
        /// Element of the equipList arrays; equipPic and equipName start empty, equipLevel, equipId
        /// and genQuality at 0.
        /// </summary>
        public class OneEquip
        {
            public OneEquip()
            {
                this.equipPic = System.String.Empty;
                this.equipName = System.String.Empty;
            }

            public string equipPic { set; get; }

            public string equipName { set; get; }

            public int equipLevel { set; get; }

            public int equipId { set; get; }
            
           	public int genQuality { set; get; }
        }

        /// <summary>
        /// Holds a genEquip and an equipList array, each seeded with one default entry, so both can
        /// be indexed at [0] right after construction.
        /// </summary>
        public class Weapon
        {
            public Weapon()
            {
                genEquip = new GenEquip[1];
                genEquip[0] = new GenEquip();
                equipList = new OneEquip[1];
                equipList[0] = new OneEquip();
            }

            public GenEquip[] genEquip { set; get; }

            public OneEquip[] equipList { set; get; }

            public int check { set; get; }

            public int duty { set; get; }

            public int genEquipId { set; get; }
        }

        /// <summary>
        /// Second sub-tab request, sent with subKind=2 and pS=4; the reply fills the general, the
        /// genEquip and equipList arrays, geneEquipID and totalPage before
        /// ItemForWuJiangXinXi.RecvGeneralView_SubClick2 runs.
        /// </summary>
        public class SubClick2 : NetDataAnalysisBase
        {
            private ItemForWuJiangXinXi recvScript;
            private int gID;
            public SubClick2(ItemForWuJiangXinXi script, int _gid)
            {
                this.recvScript = script;
                this.gID = _gid;
                this.general = new OneGeneral();
                // Both arrays start with one default element, matching the seeding in Weapon,
                // PutOn, PutOff and ViewEquip.
                this.genEquip = new GenEquip[1];
                genEquip[0] = new GenEquip();
                equipList = new OneEquip[1];
                equipList[0] = new OneEquip();
            }

            public OneGeneral general { set; get; }

            public GenEquip[] genEquip { set; get; }

            public int check { set; get; }

            public int duty { set; get; }

            public OneEquip[] equipList { set; get; }

            public int geneEquipID { set; get; }

            public int totalPage { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                get { return new string[] { "cmd=subClick", "gID=" + gID.ToString(), "subKind=2", "pS=4" }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                // Runs after the reply is read and before the receiver, in the same order as every
                // other request here.
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvGeneralView_SubClick2(this);

                return true;
            }
        }

        /// <summary>
        /// Element of the skillBook arrays in SubClick3 and Study; itemPic and itemName start
        /// empty, itemId and itemCount at 0.
        /// </summary>
        public class SkillBook
        {
            public SkillBook()
            {
                this.itemPic = System.String.Empty;
                this.itemName = System.String.Empty;
            }

            public string itemPic { set; get; }

            public string itemName { set; get; }

            public int itemId { set; get; }

            public int itemCount { set; get; }
        }

        /// <summary>
        /// Third sub-tab request, sent with subKind=3 and pS=4, carrying skill icons, skill books,
        /// skillOpenStatus and totalPage to ItemForWuJiangXinXi.RecvGeneralView_SubClick3.
        /// </summary>
        public class SubClick3 : NetDataAnalysisBase
        {
            private ItemForWuJiangXinXi recvScript;
            private int gID;
            public SubClick3(ItemForWuJiangXinXi script, int _gid)
            {
                this.recvScript = script;
                this.gID = _gid;
                this.general = new OneGeneral();
                // skillIcon and skillBook each start with one empty element so index 0 is readable
                // before the reply.
                this.skillIcon = new string[1];
                skillIcon[0] = System.String.Empty;
                skillBook = new SkillBook[1];
                skillBook[0] = new SkillBook();
            }

            public OneGeneral general { set; get; }

            public string[] skillIcon { set; get; }

            public int check { set; get; }

            public int duty { set; get; }

            public SkillBook[] skillBook { set; get; }

            public int skillOpenStatus { set; get; }

            public int totalPage { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                get { return new string[] { "cmd=subClick", "gID=" + gID.ToString(), "subKind=3", "pS=4" }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvGeneralView_SubClick3(this);

                return true;
            }
        }

        /// <summary>
        /// Sends useLineup for a general and lineup index; besides sol and curLineup the reply may
        /// carry a gold or coin price, and needOpen records whether either was assigned.
        /// </summary>
        public class UseLineup : NetDataAnalysisBase
        {
            private UIBuZhenGroupForWuJiangXinXi recvScript;
            private int gID;
            private int index;
            public UseLineup(UIBuZhenGroupForWuJiangXinXi script, int _gid, int _index)
            {
                this.recvScript = script;
                this.gID = _gid;
                this.index = _index;
                sol = new int[1];
                sol[0] = 0;
                // needOpen starts false and becomes true only through the needGold or needCoin
                // setters.
                this.needOpen = false;
            }

            /// <summary>
            /// Setting needGold, even to 0, also sets needOpen; a reply that assigns needGold=0
            /// still leaves needOpen true, so needOpen, not the price value, tells whether a price
            /// was assigned.
            /// </summary>
            public int needGold {
                get { return _gold; }
                set { _gold = value; needOpen = true; }
            }
            /// <summary>
            /// Public backing field for needGold; writing _gold directly changes needGold without
            /// touching needOpen.
            /// </summary>
            public int _gold;
            /// <summary>
            /// Works like needGold: any assignment, zero included, sets needOpen, while writing
            /// _coin directly does not.
            /// </summary>
            public int needCoin {
                get { return _coin; }
                set { _coin = value; needOpen = true; }
            }
            public int _coin;
            public bool needOpen;

            public int[] sol { set; get; }

            public int curLineup { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                // index is sent as kind; gID 7 and index 2 give gID=7 and kind=2.
                get { return new string[] { "cmd=useLineup", "gID=" + gID.ToString(), "kind=" + index.ToString() }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvGeneralView_UseLineup(this);

                return true;
            }
        }

        /// <summary>
        /// Sends openLineup for a general and lineup index and passes curCoin, curGold, sol and
        /// curLineup to UIBuZhenGroupForWuJiangXinXi.RecvGeneralView_OpenLineup.
        /// </summary>
        public class OpenlineUp : NetDataAnalysisBase
        {
            private UIBuZhenGroupForWuJiangXinXi recvScript;
            private int gID;
            private int index;
            public OpenlineUp(UIBuZhenGroupForWuJiangXinXi script, int _gid, int _index)
            {
                this.recvScript = script;
                this.gID = _gid;
                this.index = _index;
                // sol starts as a one-element array holding 0.
                sol = new int[1];
                sol[0] = 0;
            }

            public int curCoin { set; get; }

            public int curGold { set; get; }

            public int[] sol { set; get; }

            public int curLineup { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                // Same parameter shape as UseLineup, with index again sent under the name kind.
                get { return new string[] { "cmd=openLineup", "gID=" + gID.ToString(), "kind=" + index.ToString() }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvGeneralView_OpenLineup(this);

                return true;
            }
        }
        
        /// <summary>
        /// Sends putOn for general gID with the constructor's index as eID and pS=4, and hands the
        /// general, both equipment arrays, geneEquipID and totalPage to
        /// UIZhuangbeiGroupForWuJiangXinXi.RecvGeneralView_PutOn.
        /// </summary>
        public class PutOn : NetDataAnalysisBase
        {
            private UIZhuangbeiGroupForWuJiangXinXi recvScript;
            private int gID;
            private int index;
            public PutOn(UIZhuangbeiGroupForWuJiangXinXi script, int _gid, int _index)
            {
                this.recvScript = script;
                this.gID = _gid;
                this.index = _index;
                this.general = new OneGeneral();
                this.genEquip = new GenEquip[1];
                genEquip[0] = new GenEquip();
                equipList = new OneEquip[1];
                equipList[0] = new OneEquip();
            }

            public OneGeneral general { set; get; }

            public GenEquip[] genEquip { set; get; }

            public OneEquip[] equipList { set; get; }

            public int geneEquipID { set; get; }

            public int totalPage { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                // index 9 for general 3 yields gID=3, eID=9 and pS=4.
                get { return new string[] { "cmd=putOn", "gID=" + gID.ToString(), "eID=" + index.ToString(), "pS=4" }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvGeneralView_PutOn(this);

                return true;
            }
        }
        
        /// <summary>
        /// Same request shape as PutOn but with cmd=putOff, and without a geneEquipID property; the
        /// result goes to RecvGeneralView_PutOff.
        /// </summary>
        public class PutOff : NetDataAnalysisBase
        {
            private UIZhuangbeiGroupForWuJiangXinXi recvScript;
            private int gID;
            private int index;
            public PutOff(UIZhuangbeiGroupForWuJiangXinXi script, int _gid, int _index)
            {
                this.recvScript = script;
                this.gID = _gid;
                this.index = _index;
                this.general = new OneGeneral();
                this.genEquip = new GenEquip[1];
                genEquip[0] = new GenEquip();
                equipList = new OneEquip[1];
                equipList[0] = new OneEquip();
            }

            public OneGeneral general { set; get; }

            public GenEquip[] genEquip { set; get; }

            public OneEquip[] equipList { set; get; }

            public int totalPage { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                get { return new string[] { "cmd=putOff", "gID=" + gID.ToString(), "eID=" + index.ToString(), "pS=4" }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvGeneralView_PutOff(this);

                return true;
            }
        }
        
        /// <summary>
        /// Sends viewEquip for gID and kind, with no pS pair, and hands the equipment arrays,
        /// check, duty, geneEquipID and totalPage to RecvGeneralView_ViewEquip.
        /// </summary>
        public class ViewEquip : NetDataAnalysisBase
        {
            private UIZhuangbeiGroupForWuJiangXinXi recvScript;
            private int gID;
            private int kind;
            public ViewEquip(UIZhuangbeiGroupForWuJiangXinXi script, int _gid, int _kind)
            {
                this.recvScript = script;
                this.gID = _gid;
                this.kind = _kind;
                this.general = new OneGeneral();
                this.genEquip = new GenEquip[1];
                genEquip[0] = new GenEquip();
                equipList = new OneEquip[1];
                equipList[0] = new OneEquip();
            }

            public OneGeneral general { set; get; }

            public GenEquip[] genEquip { set; get; }

            public OneEquip[] equipList { set; get; }

            public int check { set; get; }

            public int duty { set; get; }

            public int geneEquipID { set; get; }

            public int totalPage { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                get { return new string[] { "cmd=viewEquip", "gID=" + gID.ToString(), "kind=" + kind.ToString() }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvGeneralView_ViewEquip(this);

                return true;
            }
        }

        /// <summary>
        /// Fetches one piece of equipment by eID and hands its name, level, limit, power,
        /// nextPower, needCoin and effect fields to
        /// UIForZhuangBeiQiangHua.RecvGeneralView_EquipClick.
        /// </summary>
        public class EquipClick : NetDataAnalysisBase
        {
            private UIForZhuangBeiQiangHua recvScript;
            private int eID;
            public EquipClick(UIForZhuangBeiQiangHua script, int _eID)
            {
                this.recvScript = script;
                this.eID = _eID;
                this.equipName = System.String.Empty;
                this.generalName = System.String.Empty;
                this.equipPic = System.String.Empty;
                this.effectType = System.String.Empty;
            }

            public string equipName { set; get; }

            public int needLevel { set; get; }

            public string generalName { set; get; }

            public int level { set; get; }

            public int limit { set; get; }

            public int nextPower { set; get; }

            public int power { set; get; }

            public string equipPic { set; get; }

            public int equipId { set; get; }

            public int needCoin { set; get; }

            public string effectType { set; get; }

            /// <summary>
            /// The only float in the class; effectType starts as an empty string and this value at
            /// 0.
            /// </summary>
            public float effectValue { set; get; }

            public int isMaxLevel { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                get { return new string[] { "cmd=equipClick", "eID=" + eID.ToString() }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvGeneralView_EquipClick(this);

                return true;
            }
        }
        
        /// <summary>
        /// Has the same fields as EquipClick and is sent as cmd=strongClick, plus curCoin, which is
        /// kept on the shared player object rather than in this instance.
        /// </summary>
        public class StrongClick : NetDataAnalysisBase
        {
            private UIForZhuangBeiQiangHua recvScript;
            private int eID;
            public StrongClick(UIForZhuangBeiQiangHua script, int _eID)
            {
                this.recvScript = script;
                this.eID = _eID;
                this.equipName = System.String.Empty;
                this.generalName = System.String.Empty;
                this.equipPic = System.String.Empty;
                this.effectType = System.String.Empty;
            }

            public string equipName { set; get; }

            public int needLevel { set; get; }

            public string generalName { set; get; }

            public int level { set; get; }

            public int limit { set; get; }

            public int nextPower { set; get; }

            public int power { set; get; }

            public string equipPic { set; get; }

            public int equipId { set; get; }

            public int needCoin { set; get; }

            public string effectType { set; get; }

            public float effectValue { set; get; }

            public int isMaxLevel { set; get; }

            /// <summary>
            /// curCoin has no storage of its own: setting it writes
            /// GamePlayer.Instance.users.coin_num and reading it returns that shared value, so
            /// GamePlayer.Instance and its users must exist whenever the property is touched.
            /// </summary>
            public int curCoin {
                get { return GamePlayer.Instance.users.coin_num; }
                set { GamePlayer.Instance.users.coin_num = value; }
            }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                get { return new string[] { "cmd=strongClick", "eID=" + eID.ToString() }; }
            }

            public override bool Analysis(NetIO nio)
            {
                // If reading the reply assigns curCoin, the shared player's coin count is already
                // changed when the receiver runs.
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvGeneralView_StrongClick(this);

                return true;
            }
        }
        
        /// <summary>
        /// Sends the skillBook command for a general and an item id and passes skill name, picture,
        /// description, skillID and result to KeXueJiNengKaForXinXi.RecvGeneralView_SkillBookClick.
        /// </summary>
        public class SkillBookClick : NetDataAnalysisBase
        {
            private KeXueJiNengKaForXinXi recvScript;
            private int gID;
            private int itemID;
            public SkillBookClick(KeXueJiNengKaForXinXi script, int _gID, int _itemID)
            {
                this.recvScript = script;
                this.gID = _gID;
                this.itemID = _itemID;
                this.skillName = System.String.Empty;
                this.skillPic = System.String.Empty;
                this.skillDescr = System.String.Empty;
            }

            public string skillName { set; get; }

            public string skillPic { set; get; }

            public string skillDescr { set; get; }

            public int skillID { set; get; }

            public int result { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                // The command string is skillBook even though the class is named SkillBookClick.
                get { return new string[] { "cmd=skillBook", "gID=" + gID.ToString(), "itemID=" + itemID.ToString() }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvGeneralView_SkillBookClick(this);

                return true;
            }
        }

        /// <summary>
        /// Sends study with gID, skillID and itemID; the reply describes the old and new skill,
        /// upgradePos, result, newSkillID and the refreshed icons and books for
        /// UIXueXiJiNengPanel.RecvGeneralView_Study.
        /// </summary>
        public class Study : NetDataAnalysisBase
        {
            private UIXueXiJiNengPanel recvScript;
            private int gID;
            private int skillID;
            private int itemID;
            public Study(UIXueXiJiNengPanel script, int _gID, int _skillID, int _itemID)
            {
                this.recvScript = script;
                this.gID = _gID;
                this.skillID = _skillID;
                this.itemID = _itemID;
                // All six skill strings start empty, and skillIcon and skillBook get one empty
                // element each.
                this.newSkillIcon = System.String.Empty;
                this.newSkillDescr = System.String.Empty;
                this.oldSkillIcon = System.String.Empty;
                this.oldSkillName = System.String.Empty;
                this.newSkillName = System.String.Empty;
                this.oldSkillDescr = System.String.Empty;
                skillIcon = new string[1];
                skillIcon[0] = System.String.Empty;
                skillBook = new SkillBook[1];
                skillBook[0] = new SkillBook();
            }

            public string newSkillIcon { set; get; }

            public string oldSkillIcon { set; get; }

            public string newSkillName { set; get; }

            public string oldSkillName { set; get; }
            
            public string newSkillDescr { set; get; }

            public string oldSkillDescr { set; get; }

            public int upgradePos { set; get; }
            
            public int result { set; get; }
            
            public string[] skillIcon { set; get; }

            public int check { set; get; }

            public int duty { set; get; }

            public SkillBook[] skillBook { set; get; }

            public int newSkillID { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                // Parameters go in the order gID, skillID, itemID; 4, 12 and 30 yield gID=4,
                // skillID=12, itemID=30.
                get { return new string[] { "cmd=study", "gID=" + gID.ToString(), "skillID=" + skillID.ToString(), "itemID=" + itemID.ToString() }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvGeneralView_Study(this);

                return true;
            }
        }

        /// <summary>
        /// Sends deleteGeneral for gID; the reply carries the general list and counts in the same
        /// shape as ViewGeneral and goes to UIForWuJiangXinXi.RecvDeleteGeneral.
        /// </summary>
        public class DeleteGeneral : NetDataAnalysisBase
        {
            private UIForWuJiangXinXi recvScript;
            private int gID;
            public DeleteGeneral(UIForWuJiangXinXi script, int _gID)
            {
                // Seeded like ViewGeneral so general[0] exists before the reply.
                general = new OneGeneral[1];
                general[0] = new OneGeneral();
                this.recvScript = script;
                this.gID = _gID;
            }

            public OneGeneral[] general { set; get; }

            public int maxGeneralNum { set; get; }

            public int curGeneralNum { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                get { return new string[] { "cmd=deleteGeneral", "gID=" + gID.ToString() }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvDeleteGeneral(this);

                return true;
            }
        }

        /// <summary>
        /// Sends starRaiseClick for gID and gives WuJiangGroupForWuJiang.RecvStarRaiseClick the
        /// current and new general, needGold and curPercent.
        /// </summary>
        public class StarRaiseClick : NetDataAnalysisBase
        {
            private WuJiangGroupForWuJiang recvScript;
            private int gID;
            public StarRaiseClick(WuJiangGroupForWuJiang script, int _gID)
            {
                // Both generals start as empty OneGeneral objects, so neither is null before the
                // reply.
                this.curGeneral = new OneGeneral();
                this.newGeneral = new OneGeneral();
                this.recvScript = script;
                this.gID = _gID;
            }

            public OneGeneral curGeneral { set; get; }

            public OneGeneral newGeneral { set; get; }

            public int needGold { set; get; }

            /// <summary>
            /// Float, unlike the integer counts around it.
            /// </summary>
            public float curPercent { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                get { return new string[] { "cmd=starRaiseClick", "gID=" + gID.ToString() }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvStarRaiseClick(this);

                return true;
            }
        }

        /// <summary>
        /// Same fields as StarRaiseClick plus curGold, sent with the command string starRaiseup and
        /// delivered to UIForShengXing.RecvStarRaiseUp.
        /// </summary>
        public class StarRaiseUp : NetDataAnalysisBase
        {
            private UIForShengXing recvScript;
            private int gID;
            public StarRaiseUp(UIForShengXing script, int _gID)
            {
                this.curGeneral = new OneGeneral();
                this.newGeneral = new OneGeneral();
                this.recvScript = script;
                this.gID = _gID;
            }

            public OneGeneral curGeneral { set; get; }

            public OneGeneral newGeneral { set; get; }

            public int needGold { set; get; }

            public float curPercent { set; get; }

            public int curGold { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                get { return new string[] { "cmd=starRaiseup", "gID=" + gID.ToString() }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvStarRaiseUp(this);

                return true;
            }
        }

        /// <summary>
        /// Unlike the other requests here it goes to /sanguo/government and names its parameter gid
        /// in lower case; the reply fields go to WuJiangGroupForWuJiang.RecvUnprotect.
        /// </summary>
        public class Unprotect : NetDataAnalysisBase
        {
            private WuJiangGroupForWuJiang recvScript;
            private int gID;
            public Unprotect(WuJiangGroupForWuJiang script, int _gID)
            {
                // Only genName needs a default; every other property is an int and starts at 0.
                this.genName = System.String.Empty;
                this.recvScript = script;
                this.gID = _gID;
            }

            public int getExp { set; get; }

            public int curSol { set; get; }

            public int curLevelCoin { set; get; }

            public int userid { set; get; }

            public string genName { set; get; }

            public int MyOccuPied { set; get; }

            public int government_Protect_status { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/government"; }
            }

            public override string[] allparams
            {
                // gID 5 gives the pair gid=5, not gID=5.
                get { return new string[] { "cmd=unprotect", "gid=" + gID.ToString() }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvUnprotect(this);

                return true;
            }
        }

        /// <summary>
        /// Sends qualityClick for eID and gives UIForZhuangBeiQiangHua.RecvGeneralView_QualityClick
        /// the current and next name, picture, power and quality, the coin and gold amounts and RP.
        /// </summary>
        public class QualityClick : NetDataAnalysisBase
        {
            private UIForZhuangBeiQiangHua recvScript;
            private int eID;
            public QualityClick(UIForZhuangBeiQiangHua script, int _eID)
            {
                this.recvScript = script;
                this.eID = _eID;
                // The four name and picture strings start empty; every numeric property stays 0
                // until the reply sets it.
                this.curName = System.String.Empty;
                this.nextName = System.String.Empty;
                this.nextPic = System.String.Empty;
                this.curPic = System.String.Empty;
            }

            public string curName { set; get; }

            public string nextName { set; get; }

            public string nextPic { set; get; }

            public string curPic { set; get; }

            public int curGold { set; get; }

            public int curPower { set; get; }

            public int needCoin { set; get; }

            public int needGold { set; get; }

            public int nextPower { set; get; }

            public int coinGold { set; get; }

            public int quality { set; get; }
            public int nextquality { set; get; }

            public int RP { set; get; }

            public override string url
            {
                get { return urlbase + "/sanguo/general"; }
            }

            public override string[] allparams
            {
                get { return new string[] { "cmd=qualityClick", "eID=" + eID.ToString() }; }
            }

            public override bool Analysis(NetIO nio)
            {
                nio.ReadJsonValue(this);
                AnalysisCheck();
                if (recvScript != null)
                    recvScript.RecvGeneralView_QualityClick(this);

                return true;
            }
        }
    }
