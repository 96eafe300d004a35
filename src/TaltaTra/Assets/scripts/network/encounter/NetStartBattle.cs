/*
 * Starts a battle on the server and sets up the client's battle state from the reply.
 * StartSingleBattle sends an order-1 query for one gID, while StartHeroBattle sends an order-2
 * query with no target, and both post to the same battle path. Each constructor replaces
 * GamePlayer.Instance.lastEncounter with a fresh Encounter. Every public property then reads and
 * writes either that encounter's force or GamePlayer.Instance.users, so the objects hold almost no
 * state of their own. Analysis hands the object to nio.ReadJsonValue and runs AnalysisCheck. On
 * flag 1 it prepares the encounter and loads the Battle scene; otherwise it shows the reason as a
 * log message.
 */
using System.Net.Sockets;
using NetEncounter;
using UnityEngine;
using ChuZheng;

namespace NetEncounter
{
    /// <summary>
    /// Requests one battle against the target given by gID. On success it tags the resulting
    /// encounter with the instance id taken from the current scene data.
    /// </summary>
    class StartSingleBattle:NetDataAnalysisBase
    {
		string query;
		/// <summary>
		/// Target id text; it goes into the query JSON and is also sent as a separate gID
		/// parameter.
		/// </summary>
		string gID;
        public StartSingleBattle(string _query, string _gID)
        {
			query = _query;
			gID = _gID;
            // Replacing lastEncounter here, before any response arrives, makes every force-backed
            // property below write into this battle's encounter instead of the previous one. If
            // another battle request is built before this one's Analysis runs, both objects point
            // at the newer Encounter.
            GamePlayer.Instance.lastEncounter = new Encounter.Encounter();
        }

        /// <summary>
        /// Setting a new level has side effects; setting the level the player already has does
        /// nothing. Example: at level 9, value 10 stores 10, may set the helper pref, sends Getfish
        /// and marks the encounter as a level-up, while value 9 leaves everything unchanged.
        /// </summary>
        public int user_curLevel
        {
            get
            {
                return GamePlayer.Instance.users.level;
            }
            set
            {
                if (GamePlayer.Instance.users.level != value)
                {
                    GamePlayer.Instance.users.level = value;
                    // CheckHelper is inherited. When it returns true, the key Helper_ plus the
                    // user id is saved as 1 in PlayerPrefs, so the mark persists across runs of
                    // the client.
                    if (this.CheckHelper())
                    {
                        PlayerPrefs.SetInt("Helper_" + GamePlayer.Instance.users.id, 1);
                    }
                    // GameLogic is looked up on each level change under the object tagged Main, so
                    // that object must exist in the loaded scene whenever this setter runs.
                    GameLogic code = GameObject.FindWithTag("Main").GetComponentInChildren<GameLogic>();
                    code.SendMsg(new NetNewbie.Getfish());
                    // The flag lands on lastEncounter.force, which the constructor just created,
                    // so the level-up is tied to this battle's result and not carried over from an
                    // older encounter.
                    GamePlayer.Instance.lastEncounter.force.isUpLevel = true;
                }
            }
        }
        /// <summary>
        /// From here on, encounter properties are thin pass-throughs. The value lives on
        /// GamePlayer.Instance.lastEncounter.force, so any assignment changes shared state seen by
        /// other code, not a field of this object.
        /// </summary>
        public Encounter.EncouterGeneral[] own_gene
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.own_gene;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.own_gene = value;
            }
        }

        public Encounter.EncouterGeneral[] ene_gene
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.ene_gene;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.ene_gene = value;
            }
        }

        /// <summary>
        /// Analysis passes this same array to lastEncounter.AnalysisMsg on success, so whatever it
        /// holds at that point is what gets processed.
        /// </summary>
        public string[] juben
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.juben;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.juben = value;
            }
        }

        public Encounter.HIList[] hiList
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.hiList;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.hiList = value;
            }
        }

        public string lineRemind
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.lineRemind;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.lineRemind = value;
            }
        }

        public int needGold
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.needGold;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.needGold = value;
            }
        }

        public int instId
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.instId;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.instId = value;
            }
        }

        public int getUserExp
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.getUserExp;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.getUserExp = value;
            }
        }

        public int getGenExp
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.getGenExp;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.getGenExp = value;
            }
        }

        public int gold
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.gold;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.gold = value;
            }
        }

        public int coin
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.coin;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.coin = value;
            }
        }

        public int final
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.final;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.final = value;
            }
        }

        public int deadSol
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.deadSol;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.deadSol = value;
            }
        }

        public int injuredSol
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.injuredSol;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.injuredSol = value;
            }
        }

        public int getOrder
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.getOrder;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.getOrder = value;
            }
        }

        public int ownWin
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.ownWin;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.ownWin = value;
            }
        }

        public int eneWin
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.eneWin;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.eneWin = value;
            }
        }

        public int country_id
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.country_id;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.country_id = value;
            }
        }

        /// <summary>
        /// The cur properties write to GamePlayer.Instance.users instead of the encounter, so an
        /// assignment replaces the player's live totals (food, population, experience, soldiers,
        /// gold, injured, order, coin) outright rather than adding to them.
        /// </summary>
        public int curFood
        {
            get
            {
                return GamePlayer.Instance.users.food_num;
            }
            set
            {
                GamePlayer.Instance.users.food_num = value;
            }
        }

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
		/// Both battle kinds share this path; the cmd parameter selects the server action.
		/// </summary>
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/battle";
			}
		}
		/// <summary>
		/// The query is JSON built by string concatenation: with user id 1234 and gID "7" it reads
		/// query={"entries":{"userid":1234,"gid":7},"order":1}. gID is inserted without quotes, so
		/// it has to be the text of a number for gid to parse as one. It is also sent again on its
		/// own, here as gID=7.
		/// </summary>
		public override string[] allparams
		{
			get
			{
				return new string[] {"cmd=startSingleBattle","query={\"entries\":{\"userid\":"+GamePlayer.Instance.users.id+",\"gid\":"+gID+"},\"order\":1}","gID="+gID};
			}
		}
        /// <summary>
        /// ReadJsonValue is given this object before AnalysisCheck runs. flag and reason, which
        /// come from the base class, then decide the branch. Both branches return true, so a
        /// refused battle is reported only through the log message.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
			AnalysisCheck();
			if(flag==1)
			{
				// AnalysisMsg runs on the juben array before the scene load, so the Battle scene
				// starts with the already processed encounter.
				GamePlayer.Instance.lastEncounter.AnalysisMsg(GamePlayer.Instance.lastEncounter.force.juben);
				GamePlayer.Instance.lastEncounter.force.encouterType = Encounter.EncouterType.ChuZheng;
				// The cast requires SencesContral.Instance.data to be a PuTongStatus at this
				// moment. A null value or any other type throws before the Battle scene is loaded.
				GamePlayer.Instance.lastEncounter.IID = ((PuTongStatus)SencesContral.Instance.data).instID;
				SencesContral.Instance.LoadSence("Battle", null, true);
			}
			else
			{
				// On any flag other than 1, the reason is shown in the Huang colour with the value
				// 0.2f, and no scene is loaded.
				GMLog.CreatGMLog(reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
			}
            return true;
		}
	}

    /// <summary>
    /// Follows the same flow as StartSingleBattle, with three differences. The request carries no
    /// target id and asks for order 2. Success sets jingyingbenFight instead of copying an instance
    /// id from the scene data.
    /// </summary>
    class StartHeroBattle : NetDataAnalysisBase
    {
        public StartHeroBattle()
        {
            // As in StartSingleBattle, the new Encounter must exist before the response is read,
            // so the pass-through properties fill it and not the previous battle's encounter.
            GamePlayer.Instance.lastEncounter = new Encounter.Encounter();
        }

        /// <summary>
        /// These properties duplicate StartSingleBattle's and write to the same lastEncounter.force
        /// and users fields, so a change to one class's mapping has to be mirrored in the other.
        /// </summary>
        public Encounter.EncouterGeneral[] own_gene
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.own_gene;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.own_gene = value;
            }
        }

        public Encounter.EncouterGeneral[] ene_gene
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.ene_gene;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.ene_gene = value;
            }
        }

        public string[] juben
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.juben;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.juben = value;
            }
        }

        public Encounter.HIList[] hiList
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.hiList;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.hiList = value;
            }
        }

        public string lineRemind
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.lineRemind;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.lineRemind = value;
            }
        }

        public int needGold
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.needGold;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.needGold = value;
            }
        }

        public int instId
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.instId;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.instId = value;
            }
        }

        public int getUserExp
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.getUserExp;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.getUserExp = value;
            }
        }

        public int getGenExp
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.getGenExp;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.getGenExp = value;
            }
        }

        public int gold
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.gold;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.gold = value;
            }
        }

        public int coin
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.coin;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.coin = value;
            }
        }

        public int final
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.final;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.final = value;
            }
        }

        public int deadSol
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.deadSol;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.deadSol = value;
            }
        }

        public int injuredSol
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.injuredSol;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.injuredSol = value;
            }
        }

        public int getOrder
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.getOrder;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.getOrder = value;
            }
        }

        public int ownWin
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.ownWin;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.ownWin = value;
            }
        }

        public int eneWin
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.eneWin;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.eneWin = value;
            }
        }

        public int country_id
        {
            get
            {
                return GamePlayer.Instance.lastEncounter.force.country_id;
            }
            set
            {
                GamePlayer.Instance.lastEncounter.force.country_id = value;
            }
        }

        public int curFood
        {
            get
            {
                return GamePlayer.Instance.users.food_num;
            }
            set
            {
                GamePlayer.Instance.users.food_num = value;
            }
        }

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
        /// Has the same side effects as in StartSingleBattle. A changed level updates users.level,
        /// may set the Helper_ pref, sends Getfish and flags the encounter as a level-up; an equal
        /// value does nothing.
        /// </summary>
        public int user_curLevel
        {
            get
            {
                return GamePlayer.Instance.users.level;
            }
            set
            {
                if (GamePlayer.Instance.users.level != value)
                {
                    GamePlayer.Instance.users.level = value;
                    if (this.CheckHelper())
                    {
                        PlayerPrefs.SetInt("Helper_" + GamePlayer.Instance.users.id, 1);
                    }
                    GameLogic code = GameObject.FindWithTag("Main").GetComponentInChildren<GameLogic>();
                    code.SendMsg(new NetNewbie.Getfish());
                    GamePlayer.Instance.lastEncounter.force.isUpLevel = true;
                }
            }
        }

		public override string url
		{
			get
			{
				return urlbase + "/sanguo/battle";
			}
		}
		public override string[] allparams
		{
			get
			{
				// Only the order is sent; unlike the single battle request, the query names
				// neither the user nor a target.
				return new string[] {"cmd=startHeroBattle","query={\"order\":2}"};
			}
		}
        /// <summary>
        /// Unlike StartSingleBattle, success does not read SencesContral data, so no particular
        /// scene-data type is required here.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
			AnalysisCheck();
			if(flag==1)
			{
				GamePlayer.Instance.lastEncounter.AnalysisMsg(GamePlayer.Instance.lastEncounter.force.juben);
				GamePlayer.Instance.lastEncounter.force.encouterType = Encounter.EncouterType.ChuZheng;
				// Set before the scene load, so the flag is already true when Battle starts;
				// nothing in this class sets it back to false.
				GamePlayer.Instance.jingyingbenFight = true;
				SencesContral.Instance.LoadSence("Battle", null, true);
			}
			else
			{
				// The failure path matches the single battle: the reason is logged and the current
				// scene stays.
				GMLog.CreatGMLog(reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
			}
            return true;
		}
	}
}
