/*
 * Holds the mergeClick exchange for one equipment ID on /sanguo/general. It carries the current
 * and next equipment's name, picture, description, power and quality, plus an array of MergeItem
 * entries giving each required item with its needed and held counts. Analysis reads and checks the
 * reply, then gives the whole object to the UIForZhuangBeiQiangHua.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace GeneralView{
    /// <summary>
    /// One required item. Its strings start empty, so an entry that lacks them shows as empty
    /// rather than null.
    /// </summary>
    public class MergeItem
    {
        public MergeItem()
        {
            needItemPic = string.Empty;
            needItemName = string.Empty;
        }
        public string needItemPic {get;set;}
        public string needItemName {get;set;}
        public int needItemCount{ get; set; }
        public int curItemCount {get;set;}
    }

    public class MergeClick :NetDataAnalysisBase {
        private UIForZhuangBeiQiangHua recvScript;
        private int eID;
        public MergeClick(UIForZhuangBeiQiangHua script,int _eID){
            recvScript = script;
            eID = _eID;
            // needItemList starts as a one-element array holding a blank MergeItem. Until
            // something replaces it, Length is 1 and element 0 has empty strings and zero counts.
            needItemList = new MergeItem[1]{new MergeItem()};
            curEquipName = string.Empty;
            nextEquipName = string.Empty;
            curEquipPic = string.Empty;
            nextEquipPic = string.Empty;
            curEquipDescr = string.Empty;
            nextEquipDescr = string.Empty;
        }

        public MergeItem[] needItemList{ get; set; }
        public string curEquipName{ get; set; }
        public string nextEquipName{ get; set; }
        public string curEquipPic{ get; set; }
        public string nextEquipPic{ get; set; }
        public string curEquipDescr{ get; set; }
        public string nextEquipDescr{ get; set; }
        public int curEquipPower{ get; set; }
        public int curEquipQuality{ get; set; }
        public int nextEquipPower{ get; set; }
        public int nextEquipQuality{ get; set; }

        public int status{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/general";
            }
        }

        public override string[] allparams {
            get {
                return new string[]{"cmd=mergeClick","eID=" + eID.ToString()};
            }
        }

        public override bool Analysis (NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck();
            // The callback is skipped when no script was supplied.
            if(recvScript != null)
                recvScript.RecvGeneralView_MergeClick(this);

            return true;
        }
    }
}
