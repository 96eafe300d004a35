/*
 * Asks /sanguo/general for showPrice with no further parameters. After reading and checking the
 * reply, it passes itself, carrying needGold, to the UIForJiLvGroup that made the request.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace GeneralView{
    public class ShowPrice : NetDataAnalysisBase {
        protected UIForJiLvGroup recvScript;
        int gID;
        int index;
        public ShowPrice (UIForJiLvGroup script){
            recvScript = script;
        }

        public int needGold{ get; set; }

        public override string url {
            get {
                return NetDataAnalysisBase.urlbase + "/sanguo/general";
            }
        }

        public override string[] allparams {
            get {
                // Only the command is sent; no general or log ID goes with it.
                return new string[]{"cmd=showPrice"};
            }
        }

        public override bool Analysis (NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck ();
            if(recvScript != null)
            {
                recvScript.RecvShowPrice (this);
            }
            return true;
        }
    }
}
