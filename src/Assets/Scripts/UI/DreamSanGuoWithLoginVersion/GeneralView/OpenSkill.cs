/*
 * Two requests. OpenSkill sends openSkill for one general and skill slot to /sanguo/general. After
 * reading and checking the reply, it passes itself, with skill icons, skill books, page count and
 * status numbers, to a YiXueJiNengGroupForWuJiangXinXi. raiseGenePower sends raiseGenePower for
 * one gene ID to /sanguo/explore and hands its flag and gold figures to a WuJiangGroupForWuJiang.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace GeneralView{
    public class OpenSkill : NetDataAnalysisBase {
        YiXueJiNengGroupForWuJiangXinXi recvScript;
        int gID;
        int index;
        public OpenSkill (YiXueJiNengGroupForWuJiangXinXi script,int _gID,int _index){
            recvScript = script;
            gID = _gID;
            index = _index;

            // Both arrays start with one placeholder element, an empty string and a new SkillBook,
            // so they are non-null with Length 1 until something replaces them.
            skillIcon = new string[1]{string.Empty};
            skillBook = new SkillBook[1]{new SkillBook()};
        }

        public string[] skillIcon { get; set; }

        public int check{ get; set; }

        public int duty{ get; set; }
        public int skillOpenStatus{ get; set; }

        public int totalPage{ get; set; }

        public SkillBook[] skillBook { get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/general";
            }
        }

        public override string[] allparams {
            get {
                // gID 9 and index 0 give cmd=openSkill, gID=9, skill_num=0.
                return new string[]{"cmd=openSkill","gID=" + gID.ToString(), "skill_num=" + index.ToString()};
            }
        }

        public override bool Analysis (NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck ();
            if(recvScript != null)
            {
                recvScript.RecvGeneralView_OpenSkill (this);
            }
            return true;
        }
    }

    public class raiseGenePower : NetDataAnalysisBase {
        WuJiangGroupForWuJiang recvScript;
        int m_nGeneId;
        public raiseGenePower (WuJiangGroupForWuJiang script,int nGeneId){
            recvScript = script;
            m_nGeneId = nGeneId;
        }

        public int flag { get; set; }

        public int currGold { get; set; }

        public int needGold { get; set; }

        public override string url
        {
            get
            {
                return NetDataAnalysisBase.urlbase + "/sanguo/explore";
            }
        }
        
        public override string[] allparams
        {
            get
            {
                // The ID is sent under the key geneId; 5 gives cmd=raiseGenePower, geneId=5.
                return new string[]{"cmd=raiseGenePower", "geneId=" + m_nGeneId.ToString()};
            }
        }

        public override bool Analysis(NetIO nio)
        {
            // The receiver is called directly after ReadJsonValue, with no AnalysisCheck step in
            // this method.
            nio.ReadJsonValue(this);
            if (recvScript != null)
            {
                recvScript.RecvNetTanxian_RaiseGenePower(this);
            }
            return true;
        }
    }
}
