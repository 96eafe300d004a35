/*
 * Builds a backSkillLog request on /sanguo/general for one general and one log entry. After the
 * reply has gone through ReadJsonValue and AnalysisCheck, it hands itself, including curGold, to
 * the UIForJiLvGroup that created it.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace GeneralView{
    public class BackSkillLog : NetDataAnalysisBase {
        protected UIForJiLvGroup recvScript;
        int gID;
        int index;
        /// <summary>
        /// The two IDs are kept for the object's whole life, and allparams formats them each time
        /// it is read.
        /// </summary>
        public BackSkillLog (UIForJiLvGroup script,int _gID,int _index){
            recvScript = script;
            gID = _gID;
            index = _index;
        }
      
        public int curGold{ get; set; }
        public override string url {
             get {
                return NetDataAnalysisBase.urlbase + "/sanguo/general";
            }
        }

        public override string[] allparams {
            get {
                // With gID 7 and index 2 this yields cmd=backSkillLog, gID=7, logID=2.
                return new string[]{"cmd=backSkillLog","gID=" + gID.ToString(), "logID=" + index.ToString()};
            }
        }

        public override bool Analysis (NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck ();
            if(recvScript != null)
            {
                recvScript.RecvBackSkillLog (this);
            }
            return true;
        }
    }
}
