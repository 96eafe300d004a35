/*
 * Refreshes the explore offers with copper by sending cmd=coinRefresh to /sanguo/explore. It
 * passes the flag, reason, copper figures and the new dataExplore list to a UIForTanxian through
 * RecvNetTanxian_Tongbishuaxin. It shares dataExplore with get_cur_status, gold_Refresh and
 * vip_Refresh, and like them it reads the JSON without AnalysisCheck.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine;

using Newtonsoft.Json;

namespace NetTanxian
{
    public class coin_Refresh : NetDataAnalysisBase
    {
        private UIForTanxian recvScript; 

        public coin_Refresh(UIForTanxian script)
        {
            recvScript = script;
            // One default dataExplore entry and an empty reason keep these properties non-null
            // before a reply is read.
            this.dataExplore = new dataExplore[1];
            this.dataExplore[0] = new dataExplore();
            this.reason = string.Empty;
        }

        public int flag {get; set;}

        public string reason {get; set;}

        /// <summary>
        /// currCoin and needCoin are the copper side of the refresh; gold_Refresh has currGold and
        /// needGold in their place.
        /// </summary>
        public int currCoin {get; set;}

        public int needCoin {get; set;}

        public int cmStatus { get; set; }

        public dataExplore[] dataExplore { get; set; } 


        /*---
         * {"flag":true,"reason":0,"coin_num":143210,"gold_num":2223,"expl_left":4,
         * "explore":[{"id":"191","user_Id":"146","quality":"2","gene_Id":"166","status":"1"},
         *            {"id":"195","user_Id":"146","quality":"1","gene_Id":"129","status":"2"},
         *            {"id":"196","user_Id":"146","quality":"3","gene_Id":"131","status":"0"}],
         * "expl_generalId":0,"expl_generalPic":"120,114,144","expl_generalName":"name","cStatus":2}
         */

        public override string url { get { return urlbase + "/sanguo/explore"; } }
        public override string[] allparams { get { return new string[] { "cmd=coinRefresh" }; } }

        public override bool Analysis(NetIO nio)
        {            
            nio.ReadJsonValue(this);


            if (null != recvScript) recvScript.RecvNetTanxian_Tongbishuaxin(this);

            return true;
        }
    }
}
