/*
 * Carries the qualityUp request for one equipment ID to /sanguo/general, along with its reply:
 * current and next name, picture, power and quality, coin and gold costs, RP and a success value.
 * After ReadJsonValue and AnalysisCheck, the object goes to the UIForZhuangBeiChongZhu given at
 * construction.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace GeneralView{
    public class QualityUp : NetDataAnalysisBase {
        UIForZhuangBeiChongZhu recvScript;
        int eID;
        public QualityUp(UIForZhuangBeiChongZhu script,int _eID){
            recvScript = script;
            eID = _eID;

            // The four strings start empty, so any that are never set reach the receiver as empty
            // strings, not null.
            curName = string.Empty;
            nextName = string.Empty;
            nextPic = string.Empty;
            curPic = string.Empty;
        }
        public string curName{ get; set; }

        public string nextName{ get; set; }

        public string nextPic{ get; set; }
        public string curPic{ get; set; }
        public int curGold{ get; set; }
        public int curPower{ get; set; }
        public int needCoin{ get; set; }
        public int needGold{ get; set; }
        public int nextPower{ get; set; }
        public int coinGold{ get; set; }
        public int fullQuality{ get; set; }
        public int quality{ get; set; }
        public int nextquality{ get; set; }

        public int RP {get;set;}

        public int success{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/general";
            }
        }

        public override string[] allparams {
            get {
                // eID 30 gives cmd=qualityUp, eID=30.
                return new string[]{"cmd=qualityUp","eID=" + eID.ToString()};
            }
        }

        public override bool Analysis (NetIO nio)
        {
            // Reading and checking come first, so the receiver sees whatever those two steps leave
            // in the properties.
            nio.ReadJsonValue(this);
            AnalysisCheck ();
            if(recvScript != null)
            {
                recvScript.RecvGeneralView_QualityUp (this);
            }
            return true;
        }
    }

}
