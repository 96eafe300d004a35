/*
 * Defines dataExplore, which is one explore offer with its id, owner, quality, general and status.
 * Also defines get_cur_status, which loads the explore main screen from /sanguo/explore with
 * cmd=main. That reply covers level limits, the general sent exploring, remaining explores, gold,
 * copper, power, VIP level and the offer list. Analysis reads the JSON into this object, calls
 * RecvNetTanxian_get_cur_status on a UIForTanxian without AnalysisCheck, and returns true. The
 * refresh requests in this namespace reuse dataExplore for their lists.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine;

using Newtonsoft.Json;

namespace NetTanxian
{
    public class dataExplore
    {
        /// <summary>
        /// The constructor sets nothing, so every field keeps the int default of 0.
        /// </summary>
        public dataExplore()
        {

        }


        public int id {get; set;}

        public int user_Id {get; set;}

        public int quality {get; set;}

        public int gene_Id {get; set;}

        public int status {get; set;}


    }




    
    //--------------------

    public class get_cur_status : NetDataAnalysisBase
    {
        private UIForTanxian recvScript;

        public get_cur_status(UIForTanxian script)
        {

            recvScript = script;
            // The three strings start empty and dataExplore holds one default entry, so none of
            // them is null before a reply is read.
            this.reason = string.Empty;
            this.expl_generalPic = string.Empty;
            this.expl_generalName = string.Empty;
            this.dataExplore = new dataExplore[1];
            this.dataExplore[0] = new dataExplore();

        }

        public int curLevel {get; set;}

        public int needLevel {get; set;}

        public int flag {get; set;}

        public string reason {get; set;}

        public int expl_generalId {get; set;}

        /// <summary>
        /// expl_generalPic is text, not a number; the sample reply below shows it as a
        /// comma-separated list.
        /// </summary>
        public string expl_generalPic {get; set;}

        public string expl_generalName {get; set;}

        public int  user_Id {get; set;}

        public int expl_left {get; set;}

        public int gold_num {get; set;}

        public int coin_num {get; set;}

        public int quality {get; set;}

        public int curPower {get; set;}

        public int vip {get; set;}

        public dataExplore[] dataExplore { get; set; } 

       /*----------
       {"curPower":104,"vip":0,"quality":2,"coin_num":143630,"gold_num":2284,"expl_left":5,
        "explore":[{"id":"184","user_Id":"146","quality":"2","gene_Id":"146","status":"2"},
                   {"id":"185","user_Id":"146","quality":"2","gene_Id":"167","status":"2"},
                   {"id":"186","user_Id":"146","quality":"2","gene_Id":"136","status":"2"}],
        "expl_generalId":0,"expl_generalPic":"120,114,144","expl_generalName":"name","cStatus":2}
        */




        public override string url { get { return urlbase + "/sanguo/explore"; } }
        public override string[] allparams { get { return new string[] { "cmd=main" }; } }

        public override bool Analysis(NetIO nio)
        {            
            nio.ReadJsonValue(this);


            if (null != recvScript) recvScript.RecvNetTanxian_get_cur_status(this);

            return true;
        }
    }
}
