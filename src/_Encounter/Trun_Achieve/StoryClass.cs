/*
 * Parses semicolon-separated action messages into plain objects. Each Story_ class splits a
 * message into segments, and each action class splits a segment on commas and double quotes,
 * reading tokens in a fixed order. Object-name properties store the raw token and pass it through
 * EncouterPlayer.ConverObj on every read while EncouterPlayer.needConvert is set, so the flag is
 * checked when the value is read, not when it is parsed. Missing tokens throw
 * IndexOutOfRangeException, and bad numbers throw from float.Parse or int.Parse.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Collections.Generic;
using System;

namespace Encounter
{
    #region BeginSFTrun
    public class Story_BeginSF
    {
        private string _winObj;
        public string winObj
        {
            get
            {
                // Converted on each read; the setter keeps the raw value.
                if (EncouterPlayer.needConvert)
                {
                    return EncouterPlayer.ConverObj(_winObj);
                }
                return _winObj;
            }
            set
            {
                _winObj = value;
            }
        }
        public float increaseNum;
        public List<Encourage_Action> encourageActionList;
        public Story_BeginSF()
        {
            encourageActionList = new List<Encourage_Action>();

        }
        /// <summary>
        /// The first segment holds winObj and increaseNum, and the rest are actions. "A,1.5;B,S1,7"
        /// gives winObj A, increaseNum 1.5 and one Encourage_Action (B, S1, 7).
        /// </summary>
        public void AnalysisMsg(string msg)
        {
            string[] msgs = msg.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            // An empty message leaves msgs empty, so msgs[0] throws.
            AnalysisIncrease(msgs[0]);
            for (int i = 1; i < msgs.Length; i++)
            {
                AnalysisAction(msgs[i]);
            }
        }
        private void AnalysisIncrease(string increaseString)
        {
            // Splitting on '"' as well drops the quotes around tokens, so "A","1.5" reads the same
            // as A,1.5.
            string[] wis = increaseString.Split(new char[] { ',', '\"' }, System.StringSplitOptions.RemoveEmptyEntries);
            winObj = wis[0];
            increaseNum = float.Parse(wis[1]);
        }
        private void AnalysisAction(string action)
        {
            encourageActionList.Add(Creat_Action(action));
        }
        private Encourage_Action Creat_Action(string str)
        {
            Encourage_Action ea = new Encourage_Action();
            ea.AnalysisMsg(str);
            return ea;
        }


    }
    public class Encourage_Action
    {
        private string _actionObk;
        public string actionObj
        {
            get
            {
                if (EncouterPlayer.needConvert)
                {
                    return EncouterPlayer.ConverObj(_actionObk);
                }
                return _actionObk;
            }
            set
            {
                _actionObk = value;
            }
        }
        public string skillName;
        public string effectID;
        public Encourage_Action()
        {
        }
        /// <summary>
        /// Expects three tokens, actionObj, skillName and effectID, and ignores any extras.
        /// </summary>
        public void AnalysisMsg(string msg)
        {
            string[] ss = msg.Split(new char[] { ',', '\"' }, System.StringSplitOptions.RemoveEmptyEntries);
            actionObj = ss[0];
            skillName = ss[1];
            effectID = ss[2];
        }
    }
    #endregion
    #region 获取数据

    public class Story_ENDPK
    {
        private string _failObj;
        public string failObj
        {
            get
            {
                if (EncouterPlayer.needConvert)
                {
                    return EncouterPlayer.ConverObj(_failObj);
                }
                return _failObj;
            }
            set
            {
                _failObj = value;
            }
        }
        public string failAction;
        public Story_ENDPK()
        {

        }

        public void AnalysisMsg(string msg)
        {
            // Splits on ',' and ';' but not on '"', so quoted tokens keep their quotes.
            string[] d = msg.Split(new char[] { ',', ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            failObj = d[0];
            failAction = d[1];
        }
    }
    public class Story_ENDSF
    {
        public Story_ENDSF()
        {

        }


        public void AnalysisMsg(string msg)
        {

        }
    }
    public class Story_FINAL
    {
        public int finalLevel;
        public Story_FINAL()
        {

        }

        public void AnalysisMsg(string msg)
        {
            // Only the first token is read, as an int: "3;x" gives finalLevel 3, and "3.5" would
            // throw.
            finalLevel = int.Parse(msg.Split(new char[] { ',', '\"', ';' }, System.StringSplitOptions.RemoveEmptyEntries)[0]);
        }

    }
    /// <summary>
    /// 牌数据
    /// </summary>
    public class Story_PK
    {
        public List<PK_Action> pkActionList;

        public Story_PK()
        {
            pkActionList = new List<PK_Action>();
        }

        /// <summary>
        /// Each ';' segment becomes a PK_Action; segments made only of commas or quotes parse to
        /// nothing and are dropped.
        /// </summary>
        public void AnalysisMsg(string msg)
        {

            string[] msgs = msg.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < msgs.Length; i++)
            {
                AnalysisAction(msgs[i]);
            }

        }

        private void AnalysisAction(string action)
        {
            PK_Action na = Creat_Action(action);
            if (na != null)
            {
                pkActionList.Add(na);
            }

        }


        /// <summary>
        /// Returns null when AnalysisMsg finds no tokens, and AnalysisAction filters that out.
        /// </summary>
        private PK_Action Creat_Action(string str)
        {
            PK_Action pa = new PK_Action();
            if (pa.AnalysisMsg(str))
            {
                return pa;
            }
            else
            {
                return null;
            }

        }
    }
    public class PK_Action
    {
        private string _attObj;
        public string attObj
        {
            get
            {
                if (EncouterPlayer.needConvert)
                {
                    return EncouterPlayer.ConverObj(_attObj);
                }
                return _attObj;
            }
            set
            {
                _attObj = value;
            }
        }
        public string attAction;
        public SKAction attSKAction;
        public bool isCRI;
        private string _defObj;
        public string defObj
        {
            get
            {
                if (EncouterPlayer.needConvert)
                {
                    return EncouterPlayer.ConverObj(_defObj);
                }
                return _defObj;
            }
            set
            {
                _defObj = value;
            }
        }
        public string defAction;
        public SKAction defSKAction;
        public int damageNum;
        public PK_Action()
        {
            attSKAction = null;
            defSKAction = null;
        }
        /// <summary>
        /// Token order is attObj, attAction, two SK tokens if attAction is SK, isCRI, defObj,
        /// defAction, two SK tokens if defAction is SK, then damage. "A,SK,S1,9,1,B,INJ,35.7" gives
        /// attacker A with SKAction(S1, 9), isCRI true, defender B with INJ, and damageNum 35.
        /// </summary>
        public bool AnalysisMsg(string msg)
        {
            string[] str = msg.Split(new char[] { ',', '\"' }, System.StringSplitOptions.RemoveEmptyEntries);
            if (str.Length > 0)
            {
                int i = 0;
                attObj = str[i++];
                attAction = str[i++];
                if (attAction.Equals("SK"))
                {
                    // C# evaluates arguments left to right, so the first token is skName and the
                    // second is effectID.
                    attSKAction = new SKAction(str[i++], str[i++]);
                }
                // Only the exact token "1" sets isCRI; any other value leaves it false.
                isCRI = str[i++].Equals("1");
                defObj = str[i++];
                defAction = str[i++];
                if (defAction.Equals("SK"))
                {
                    defSKAction = new SKAction(str[i++], str[i++]);
                }
                // The cast truncates toward zero, so 35.7 becomes 35 and -0.5 becomes 0; any
                // tokens after this one are ignored.
                damageNum = (int)(float.Parse(str[i]));
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Skill name and effect id, read from two consecutive tokens.
    /// </summary>
    public class SKAction
    {
        public string skName;
        public string effectID;
        public SKAction(string name, string id)
        {
            skName = name;
            effectID = id;
        }
    }
    /// <summary>
    /// 单方施法
    /// </summary>
    public class Story_SF
    {
        public List<SF_Action> sfActionList;

        public Story_SF()
        {
            sfActionList = new List<SF_Action>();
        }
        /// <summary>
        /// Handles segments the same way as Story_PK, producing SF_Action entries.
        /// </summary>
        public void AnalysisMsg(string msg)
        {
            string[] msgs = msg.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < msgs.Length; i++)
            {
                AnalysisAction(msgs[i]);
            }
        }
        private void AnalysisAction(string action)
        {
            SF_Action na = Creat_Action(action);
            if (na != null)
            {
                sfActionList.Add(na);
            }
        }
        private SF_Action Creat_Action(string str)
        {
            SF_Action sa = new SF_Action();
            if (sa.AnalysisMsg(str))
            {
                return sa;
            }
            else
            {
                return null;
            }
        }
    }
    public class SF_Action
    {
        private string _attObj;
        public string attObj
        {
            get
            {
                if (EncouterPlayer.needConvert)
                {
                    return EncouterPlayer.ConverObj(_attObj);
                }
                return _attObj;
            }
            set
            {
                _attObj = value;
            }
        }
        public string attAction;
        public SKAction attSKAction;
        public JAAction attJAAction;
        private List<string> _defObjList;
        /// <summary>
        /// While needConvert is set, this returns a new converted list on each call, so changes
        /// made to it are not kept.
        /// </summary>
        public List<string> defObjList
        {
            get
            {
                if (EncouterPlayer.needConvert)
                {
                    List<string> list = new List<string>();
                    for (int i = 0; i < _defObjList.Count; i++)
                    {
                        list.Add(EncouterPlayer.ConverObj(_defObjList[i]));
                    }
                    return list;
                }
                return _defObjList;
            }
            set
            {
                _defObjList = value;
            }
        }
        public List<string> defActionList;
        public List<SKAction> defSKActionList;
        public List<int> damageNumList;
        /// <summary>
        /// All lists start empty and attJAAction is non-null, so a message without JA or defenders
        /// still leaves usable empty members.
        /// </summary>
        public SF_Action()
        {
            attSKAction = null;
            attJAAction = new JAAction(string.Empty);
            defObjList = new List<string>();
            defActionList = new List<string>();
            defSKActionList = new List<SKAction>();
            damageNumList = new List<int>();
        }

        /// <summary>
        /// Token order is attObj, attAction, then either two SK tokens or one JA join token, then
        /// repeated defender groups of defObj, defAction, two SK tokens if SK, and damage.
        /// "A,JA,C,B,INJ,20,D,SK,S2,4,0" gives join C, defender B (INJ, null skill, 20) and
        /// defender D (SK, SKAction(S2, 4), 0).
        /// </summary>
        public bool AnalysisMsg(string msg)
        {
            string[] str = msg.Split(new char[] { ',', '\"' }, System.StringSplitOptions.RemoveEmptyEntries);
            if (str.Length > 0)
            {
                int i = 0;
                attObj = str[i++];
                attAction = str[i++];
                if (attAction.Equals("SK"))
                {
                    attSKAction = new SKAction(str[i++], str[i++]);
                }
                else if (attAction.Equals("JA"))
                {
                    attJAAction = new JAAction(str[i++]);
                }
                // The four per-defender lists gain one entry each per group, so index k refers to
                // the same defender in all of them; defSKActionList holds null for non-SK actions.
                while (i < str.Length)
                {
                    // Adds to the backing field because the defObjList getter may return a copy.
                    _defObjList.Add(str[i++]);
                    defActionList.Add(str[i]);
                    // The same token is stored as the action and tested for SK, so i advances only
                    // once for it.
                    if (str[i++].Equals("SK"))
                    {
                        defSKActionList.Add(new SKAction(str[i++], str[i++]));
                    }
                    else
                    {
                        defSKActionList.Add(null);
                    }
                    // A group cut short before its damage token throws IndexOutOfRangeException.
                    damageNumList.Add((int)(float.Parse(str[i++])));
                }
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    public class JAAction
    {
        private string _joinObj;
        public JAAction(string obj)
        {
            joinObj = obj;
        }
        public string joinObj
        {
            get
            {
                // The joined object is converted the same way as the other name properties.
                if (EncouterPlayer.needConvert)
                {
                    return EncouterPlayer.ConverObj(_joinObj);
                }
                return _joinObj;
            }
            set
            {
                _joinObj = value;
            }
        }
    }
    /// <summary>
    /// 好运信息
    /// </summary>
    public class HIList
    {
        /// <summary>
        /// 血量
        /// </summary>
        public int xueliang { get; set; }
        /// <summary>
        /// 歌颂buffer点数
        /// </summary>
        public int gbNum { get; set; }
        /// <summary>
        /// 背叛buffer点数
        /// </summary>
        public int bbNum { get; set; }
        public int qbNum { get; set; }
        public int tzbNum { get; set; }
    }
    #endregion
}
