/*
 * Requests viewSkillLog for one general from /sanguo/general and, after reading and checking,
 * gives the LogClass array to a UIJiNengGroupForWuJiangXinXi. Each LogClass holds the skills
 * gained and lost, a log ID, an upgrade status, a time amount and a time unit. The time unit is
 * rewritten into a display word at the moment it is assigned.
 */
using UnityEngine;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace GeneralView{
    public class ViewSkillLog : NetDataAnalysisBase {
        protected UIJiNengGroupForWuJiangXinXi recvScript;
        int gID;
        public ViewSkillLog (UIJiNengGroupForWuJiangXinXi script,int _gID){
            recvScript = script;
            gID = _gID;

            // Log starts as one blank entry, so it has Length 1 and no null element before the
            // reply is read.
            Log = new LogClass[1]{new LogClass()};
        }

        public LogClass[] Log{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/general";
            }
        }

        public override string[] allparams {
            get {
                return new string[]{"cmd=viewSkillLog","gID=" + gID.ToString()};
            }
        }

        public override bool Analysis (NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck ();
            if(recvScript != null)
            {
                recvScript.RecvGeneralView_ViewSkillLog (this);
            }
            return true;
        }
    }

    public class LogClass{
        public LogClass(){
            getSkillName = string.Empty;
            lostSkillName = string.Empty;
            timeUnit = string.Empty;
        }
        public string getSkillName{ get; set; }

        public string lostSkillName{ get; set; }

        public  int logID{ get; set; }
        public int upgradeStatus{ get; set; }
        public int leranTime{get;set;}
        private string _timeUnit;

        public string timeUnit {
            get {
                return _timeUnit;
            }
            set {
                // The stored value is the converted one. Setting h reads back as the Chinese word
                // for hour, while an unknown code such as w is kept as w. The constructor's
                // string.Empty also passes through here and stays empty.
                _timeUnit = ConvertTimeUnit(value);
            }
        }
        private static Dictionary<string,int> ck;
        string ConvertTimeUnit(string str){
           
            switch (str) {
                case "s":
                    return "秒";    
                case "m":
                    return "分钟";
                case "h":
                    return "小时";
                case "d":
                    return "天";
                default:
                    return str;
            }
          
        }
    }
}
