/*
 * Three request objects for upgrading equipment on /sanguo/general, each keyed by an equipment ID
 * and answered to a UIForZhuangBeiHeCheng. MergeUp sends mergeUp and holds the old and new name,
 * picture and effect, plus the new quality. MergeUpGold reuses all of that and changes only the
 * command, to mergeUpGold. MergeUpGoldNeed sends mergeUpGoldNeed and holds the gold needed. Both
 * gold classes expose curGold as a view onto GamePlayer.Instance.users.gold_num, so writing it
 * changes the shared player record.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace GeneralView
{
    public class MergeUp : NetDataAnalysisBase 
    {
        protected UIForZhuangBeiHeCheng recvScript;
        protected int eID;

        /// <summary>
        /// allparams reads cmd on every access, so a subclass can overwrite it in its own
        /// constructor after the base constructor has run.
        /// </summary>
        protected string cmd;
        public MergeUp(UIForZhuangBeiHeCheng script,int _eID)
        {
            recvScript = script;
            eID = _eID;
            cmd = "mergeUp";

            newName = string.Empty;
            oldName = string.Empty;
            newPic = string.Empty;
            oldPic = string.Empty;
        }

        public int newEffect {get; set;}

        public int oldEffect{ get; set; }

        public string newName{ get; set; }

        public string oldName{ get; set; }

        public string newPic { get;set;}

        public string oldPic{ get; set; }

        public int newQuality { get;set;}

        public override string url 
        {
            get
            {
                return NetDataAnalysisBase.urlbase+"/sanguo/general";
            }
        }
        
        public override string[] allparams 
        {
            get
            {
                // For a MergeUp with eID 15 this gives cmd=mergeUp, eID=15; the same ID in a
                // MergeUpGold gives cmd=mergeUpGold, eID=15.
                return new string[]{"cmd=" + cmd,"eID=" + eID.ToString()};
            }
        }
        
        public override bool Analysis (NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck ();
            if(recvScript != null)
            {
                recvScript.RecvGeneralView_MergeUp (this);
            }
            return true;
        }
    }

    public class MergeUpGold : MergeUp
    {
        public MergeUpGold(UIForZhuangBeiHeCheng script,int _eID):base(script,_eID)
        {
            // This runs after the base constructor has set mergeUp, so this is the value allparams
            // sends.
            cmd = "mergeUpGold";
        }

        /// <summary>
        /// There is no backing field here: every read and write goes straight to the player's
        /// shared gold count.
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
    }

    public class MergeUpGoldNeed : NetDataAnalysisBase
    {
        UIForZhuangBeiHeCheng recvScript;
        int eID;
        public MergeUpGoldNeed(UIForZhuangBeiHeCheng script,int _eID)
        {
            recvScript = script;
            eID = _eID;
        }

        public int needGold{ get; set; }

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

        public override string url 
        {
            get
            {
                return NetDataAnalysisBase.urlbase+"/sanguo/general";
            }
        }
        
        public override string[] allparams 
        {
            get
            {
                return new string[]{"cmd=mergeUpGoldNeed","eID=" + eID.ToString()};
            }
        }
        
        public override bool Analysis (NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck ();
            if(recvScript != null)
            {
                recvScript.RecvGeneralView_MergeUpGoldNeed (this);
            }
            return true;
        }
    }
}
