/*
 * Requests generalSkillView for one general's skill slot on /sanguo/general. It keeps the current
 * and next skill's picture, description and name, along with item counts and several status
 * numbers, as settable properties. Analysis passes the object to nio.ReadJsonValue, runs
 * AnalysisCheck and then calls the YiXueJiNengGroupForWuJiangXinXi given at construction.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace GeneralView{
    public class GeneralSkillView : NetDataAnalysisBase {
        protected YiXueJiNengGroupForWuJiangXinXi recvScript;
        int gID;
        int index;
        public GeneralSkillView (YiXueJiNengGroupForWuJiangXinXi script,int _gID,int _index){
            recvScript = script;
            gID = _gID;
            index = _index;

            // The six strings start empty, so any that are never set reach the receiver as empty
            // strings rather than null.
            skillPic = string.Empty;
            skillDescr = string.Empty;
            skillName = string.Empty;
            nextSkillPic = string.Empty;
            nextSkillDescr = string.Empty;
            nextSkillName = string.Empty;
        }

        public int openSkillGold{ get; set; }

        public string skillPic{ get; set; }

        public string skillDescr{ get; set; }

        public string skillName{ get; set; }

        public string nextSkillPic{ get; set; }

        public string nextSkillDescr{ get; set; }

        public string nextSkillName{ get; set; }

        public int curItemCount{ get; set; }

        public int needItemCount{ get; set; }
        public int generalStatus{ get; set; }

        public int raiseMax{ get; set; }

        public int duty{ get; set; }

        public int check{ get; set; }
        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/general";
            }
        }

        public override string[] allparams {
            get {
                // index is sent under the key skill_num; gID 4 and index 1 give
                // cmd=generalSkillView, gID=4, skill_num=1.
                return new string[]{"cmd=generalSkillView","gID=" + gID.ToString(), "skill_num=" + index.ToString()};
            }
        }

        public override bool Analysis (NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck ();
            // If recvScript is null, the reply is still read and checked but no callback fires.
            if(recvScript != null)
            {
                recvScript.RecvGeneralView_GeneralSkillView (this);
            }
            return true;
        }
    }
}
