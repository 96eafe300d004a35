/*
 * Sends raiseSkill for one general and skill slot to /sanguo/general and keeps the old and new
 * skill icon and name. After reading and checking the reply, it passes itself to the
 * UIForChaKanJiNeng that created it.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace GeneralView{
    public class RaiseSkill : NetDataAnalysisBase {
        protected UIForChaKanJiNeng recvScript;
        int gID;
        int index;
        public RaiseSkill (UIForChaKanJiNeng script,int _gID,int _index){
            recvScript = script;
            gID = _gID;
            index = _index;

            // The strings start empty, so none of them is null before the reply is read.
            oldSkillIcon = string.Empty;
            newSkillIcon = string.Empty;
            newSkillName = string.Empty;
            oldSkillName = string.Empty;
        }

        public string oldSkillIcon{ get; set; }

        public string newSkillIcon{ get; set; }

        public string newSkillName{ get; set; }

        public string oldSkillName{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/general";
            }
        }

        public override string[] allparams {
            get {
                // gID 2 and index 3 give cmd=raiseSkill, gID=2, skill_num=3.
                return new string[]{"cmd=raiseSkill","gID=" + gID.ToString(), "skill_num=" + index.ToString()};
            }
        }

        public override bool Analysis (NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck ();
            // No callback fires when no script was supplied.
            if(recvScript != null)
            {
                recvScript.RecvGeneralView_RaiseSkill (this);
            }
            return true;
        }
    }
}
