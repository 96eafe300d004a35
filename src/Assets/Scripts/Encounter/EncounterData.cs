/*
 * Holds one battle's result as received: both sides' generals, per-round descriptions and round
 * records, rewards and losses. It also has a group of cur* and user_* properties that read and
 * write the player record on GamePlayer.Instance instead of storing anything here. The
 * parameterless constructor gives every array one non-null element and every string an empty
 * value. The copy constructor deep-copies the generals and shares the rest. Writing user_curLevel
 * with a new level also sends a NetNewbie.Getfish request through the scene's GameLogic and marks
 * isUpLevel.
 */
namespace Encounter
{
    /// <summary>
    /// 战斗数据
    /// </summary>
    public class EncounterData
    {
        /// <summary>
        /// Each array starts with one element and each string starts empty. JsonAnalysis converts a
        /// scalar to the runtime type of the property's current value, and it uses an array's
        /// element 0 as the template for new items. These defaults give it something to work from
        /// when this object is its target.
        /// </summary>
        public EncounterData()
        {
            own_gene = new EncouterGeneral[1];
            own_gene[0] = new EncouterGeneral();
            ene_gene = new EncouterGeneral[1];
            ene_gene[0] = new EncouterGeneral();
            juben = new string[1];
            juben[0] = string.Empty;
            hiList = new HIList[1];
            hiList[0] = new HIList();
            reason = string.Empty;
            lineRemind = string.Empty;
            isUpLevel = false;
        }

        /// <summary>
        /// 复制战斗数据
        /// </summary>
        public EncounterData(EncounterData _data)
        {
            // Generals are copied one by one through EncouterGeneral's copy constructor, so
            // changing troops or blood in the copy leaves the source untouched. _data and both of
            // its general arrays must be non-null.
            own_gene = new EncouterGeneral[_data.own_gene.Length];
            for (int i = 0; i < _data.own_gene.Length; i++)
            {
                own_gene[i] = new EncouterGeneral(_data.own_gene[i]);
            }
            ene_gene = new EncouterGeneral[_data.ene_gene.Length];
            for (int i = 0; i < _data.ene_gene.Length; i++)
            {
                ene_gene[i] = new EncouterGeneral(_data.ene_gene[i]);
            }
            // juben and hiList are array references assigned as they are, so the copy and the
            // source share the same arrays and element changes show in both.
            juben = _data.juben;
            hiList = _data.hiList;
            reason = _data.reason;
            lineRemind = _data.lineRemind;
            isUpLevel = _data.isUpLevel;
            flag = _data.flag;
            needGold = _data.needGold;
            instId = _data.instId;
            getUserExp = _data.getUserExp;
            getGenExp = _data.getGenExp;
            gold = _data.gold;
            coin = _data.coin;
            final = _data.final;
            deadSol = _data.deadSol;
            injuredSol = _data.injuredSol;
            getOrder = _data.getOrder;
            ownWin = _data.ownWin;
            eneWin = _data.eneWin;
            country_id = _data.country_id;
            encouterType = _data.encouterType;
        }

        //战斗胜利，失败
        public int flag { get; set; }

        //战斗胜利描述/失败原因
        public string reason { get; set; }

        //我方武将
        public EncouterGeneral[] own_gene { get; set; }

        //敌方武将
        public EncouterGeneral[] ene_gene { get; set; }

        //轮次描述
        public string[] juben { get; set; }

        //轮次战斗信息
        public HIList[] hiList { get; set; }

        /// <summary>
        /// 升级剩余信息！！暂时无用
        /// </summary>
        public string lineRemind { get; set; }

        /// <summary>
        /// 战备所需金钱
        /// </summary>
        public int needGold { get; set; }

        /// <summary>
        /// 战斗地点
        /// </summary>
        public int instId { get; set; }

        /// <summary>
        /// 玩家所得经验
        /// </summary>
        public int getUserExp { get; set; }

        /// <summary>
        /// 武将所得经验
        /// </summary>
        public int getGenExp { get; set; }

        /// <summary>
        /// 得到金钱
        /// </summary>
        public int gold { get; set; }

        /// <summary>
        /// 得到钱币
        /// </summary>
        public int coin { get; set; }

        /// <summary>
        /// 战后全军人数
        /// </summary>
        public int final { get; set; }

        /// <summary>
        /// 死亡人数
        /// </summary>
        public int deadSol { get; set; }

        /// <summary>
        /// 伤兵人数
        /// </summary>
        public int injuredSol { get; set; }

        /// <summary>
        /// 得到军令
        /// </summary>
        public int getOrder { get; set; }

        /// <summary>
        /// 敌军当前血量
        /// </summary>
        public int ownWin { get; set; }

        /// <summary>
        /// 我军当前血量
        /// </summary>
        public int eneWin { get; set; }

        /// <summary>
        /// 战斗武将国家信息？
        /// </summary>
        public int country_id { get; set; }

        /// <summary>
        /// 升级剩余信息！！更换武将
        /// </summary>
        public int user_curLevel
        {
            get
            {
                return GamePlayer.Instance.users.level;
            }
            // Writing the current level again does nothing. A different value is stored, then the
            // GameLogic under the object tagged Main sends NetNewbie.Getfish, then isUpLevel is
            // set. For example, level 4 assigned 5 sends one request, and assigning 5 again sends
            // none. That tagged object must exist when the level changes.
            set
            {
                if (GamePlayer.Instance.users.level != value)
                {
                    GamePlayer.Instance.users.level = value;
                    //发送请求添加新手武将
                    GameLogic gl = UnityEngine.GameObject.FindWithTag("Main").GetComponentInChildren<GameLogic>();
                    gl.SendMsg(new NetNewbie.Getfish());
                    //已经升级
                    isUpLevel = true;
                }
            }
        }

        /// <summary>
        /// 是否升级
        /// </summary>
        public bool isUpLevel;

        /// <summary>
        /// Like isUpLevel, this is a public field rather than a property, so JsonAnalysis's
        /// property lookup never fills it; only code or the copy constructor sets it.
        /// </summary>
        public EncouterType encouterType;

        /// <summary>
        /// 战斗中我方具体信息
        /// </summary>
        public int user_curCamp
        {
            // Pure pass-through to the player's camp; nothing is stored on this object.
            get
            {
                return GamePlayer.Instance.users.camp;
            }
            set
            {
                GamePlayer.Instance.users.camp = value;
            }
        }

        /// <summary>
        /// 升级剩余信息！！返回经验——直接返回玩家信息
        /// </summary>
        public int user_curExp
        {
            // user_curExp and curExp read and write the same exp field, so a write through either
            // is visible through both.
            get
            {
                return GamePlayer.Instance.users.exp;
            }
            set
            {
                GamePlayer.Instance.users.exp = value;
            }
        }

        /// <summary>
        /// 战斗前总经验
        /// </summary>
        public int user_maxExp
        {
            get
            {
                return GamePlayer.Instance.users.exp_need;
            }
            set
            {
                GamePlayer.Instance.users.exp_need = value;
            }
        }

        /// <summary>
        /// 当前食物量
        /// </summary>
        public int curFood
        {
            // This and the following cur* properties hold no state. Each get and set goes straight
            // to the matching field of GamePlayer.Instance.users, so a copy made with the copy
            // constructor still sees and changes the live player values.
            get
            {
                return GamePlayer.Instance.users.food_num;
            }
            set
            {
                GamePlayer.Instance.users.food_num = value;
            }
        }

        /// <summary>
        /// 当前子民数
        /// </summary>
        public int curPop
        {
            get
            {
                return GamePlayer.Instance.users.pop_num;
            }
            set
            {
                GamePlayer.Instance.users.pop_num = value;
            }
        }

        /// <summary>
        /// 当前经验值
        /// </summary>
        public int curExp
        {
            get
            {
                return GamePlayer.Instance.users.exp;
            }
            set
            {
                GamePlayer.Instance.users.exp = value;
            }
        }

        /// <summary>
        /// 当前兵力
        /// </summary>
        public int curSol
        {
            get
            {
                return GamePlayer.Instance.users.sol_num;
            }
            set
            {
                GamePlayer.Instance.users.sol_num = value;
            }
        }

        /// <summary>
        /// 当前金钱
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

        /// <summary>
        /// 当前君主等级
        /// </summary>
        public int curLevel
        {
            get
            {
                return GamePlayer.Instance.users.level;
            }
            // Unlike user_curLevel, this setter changes the level silently: no request is sent and
            // isUpLevel stays as it is.
            set
            {
                GamePlayer.Instance.users.level = value;
            }
        }

        /// <summary>
        /// 伤兵数量
        /// </summary>
        public int curInjured
        {
            get
            {
                return GamePlayer.Instance.users.injured_num;
            }
            set
            {
                GamePlayer.Instance.users.injured_num = value;
            }
        }

        /// <summary>
        /// 军令数量
        /// </summary>
        public int curOrder
        {
            get
            {
                return GamePlayer.Instance.users.order_num;
            }
            set
            {
                GamePlayer.Instance.users.order_num = value;
            }
        }

        /// <summary>
        /// 当前钱币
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



    }
}
