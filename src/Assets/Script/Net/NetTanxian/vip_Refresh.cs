/*
 * Refreshes the explore offers through the VIP option by sending cmd=vipRefresh to
 * /sanguo/explore. It hands the result, the VIP level needed and held, the gold figures and the
 * new offer list to a UIForTanxian through RecvNetTanxian_VIPshuaxin. Analysis reads the JSON
 * without AnalysisCheck and returns true.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine;

using Newtonsoft.Json;

namespace NetTanxian
{
    public class vip_Refresh : NetDataAnalysisBase
    {
        private UIForTanxian recvScript;

        public vip_Refresh(UIForTanxian script)
        {
            recvScript = script;
            // A default offer and an empty reason keep the list and the text non-null before a
            // reply is read.
            this.dataExplore = new dataExplore[1];
            this.dataExplore[0] = new dataExplore();
            this.reason = string.Empty;
        }

        public int flag {get; set;}

        public string reason {get; set;}

        /// <summary>
        /// vipNeedLevel and curLevel let the receiver compare the required VIP level with the
        /// current one; the sample below shows both as 0.
        /// </summary>
        public int vipNeedLevel {get; set;}

        public int curLevel {get; set;}

        public int currGold {get; set;}

        public int  needGold {get; set;}

        public int cmStatus { get; set; }

        public dataExplore[] dataExplore { get; set; } 


        /*---
         * {"cmStatus":2,"flag":true,"reason":5,"vipNeedLevel":"0","curLevel":0,"currGold":2245,"needGold":10,
         * "explore":[{"id":"197","user_Id":"146","quality":"2","gene_Id":"120","status":"0"},
         *            {"id":"202","user_Id":"146","quality":"3","gene_Id":"177","status":"0"},
         *            {"id":"203","user_Id":"146","quality":"5","gene_Id":"170","status":"1"}],
         * "expl_generalId":0,"expl_generalPic":"120,114,144","expl_generalName":"name"}
         */

        public override string url { get { return urlbase + "/sanguo/explore"; } }
        public override string[] allparams { get { return new string[] { "cmd=vipRefresh" }; } }

        public override bool Analysis(NetIO nio)
        {            
            nio.ReadJsonValue(this);


            if (null != recvScript) recvScript.RecvNetTanxian_VIPshuaxin(this);

            return true;
        }
    }
}
