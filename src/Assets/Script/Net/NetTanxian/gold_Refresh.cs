/*
 * Refreshes the explore offers with gold by sending cmd=goldRefresh to /sanguo/explore. It passes
 * the flag, reason, gold figures and the new dataExplore list to a UIForTanxian through
 * RecvNetTanxian_Yuanbaoshuaxin. It mirrors coin_Refresh, with gold in place of copper, and reads
 * the JSON without AnalysisCheck.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine;

using Newtonsoft.Json;

namespace NetTanxian
{
    public class gold_Refresh : NetDataAnalysisBase
    {
        private UIForTanxian recvScript;

        public gold_Refresh(UIForTanxian script)
        {
            recvScript = script;
            // One default offer and an empty reason keep dataExplore and reason non-null before a
            // reply is read.
            this.dataExplore = new dataExplore[1];
            this.dataExplore[0] = new dataExplore();
            this.reason = string.Empty;
        }

        public int flag {get; set;}

        public string reason {get; set;}

        /// <summary>
        /// currGold and needGold take the place of coin_Refresh's currCoin and needCoin.
        /// </summary>
        public int  currGold {get; set;}

        public int needGold {get; set;}

        public int cmStatus { get; set; }

        public dataExplore[] dataExplore { get; set; } 


        /*---
         * {"flag":true,"reason":1,"coin_num":148180,"gold_num":2243,"expl_left":4,
         * "explore":[{"id":"199","user_Id":"146","quality":"4","gene_Id":"130","status":"1"},
         *            {"id":"200","user_Id":"146","quality":"4","gene_Id":"148","status":"1"},
         *            {"id":"201","user_Id":"146","quality":"2","gene_Id":"150","status":"0"}],
         * "expl_generalId":0,"expl_generalPic":"120,114,144","expl_generalName":"name","cStatus":2}
         */

        public override string url { get { return urlbase + "/sanguo/explore"; } }
        public override string[] allparams { get { return new string[] { "cmd=goldRefresh" }; } }

        public override bool Analysis(NetIO nio)
        {            
            nio.ReadJsonValue(this);


            if (null != recvScript) recvScript.RecvNetTanxian_Yuanbaoshuaxin(this);

            return true;
        }
    }
}
