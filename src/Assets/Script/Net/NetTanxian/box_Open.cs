/*
 * Opens a box in the explore feature by sending cmd=boxOpen with a general id and a box id to
 * /sanguo/explore. It hands the reply, which holds the result flag, the remaining explores and the
 * attribute gained, to a UIForTanxian through RecvNetTanxian_Chufa. Analysis reads the JSON and
 * calls back without AnalysisCheck, and it returns true.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine;

using Newtonsoft.Json;

namespace NetTanxian
{
    public class box_Open : NetDataAnalysisBase
    {
        private UIForTanxian recvScript;
        private int m_nGeneID;
        private int m_nBoxID;

        public box_Open(UIForTanxian script,int nGeneID, int nBoxID)
        {
            // The three text fields start empty, so they are not null before a reply is read.
            this.attr_name = string.Empty;
            this.news = string.Empty;
            this.pic = string.Empty;
            this.m_nGeneID = nGeneID;
            this.m_nBoxID = nBoxID;
            recvScript = script;
        }

        public int flag {get; set;}

        public int reason {get; set;}

        public int expl_left {get; set;}

        public int quality {get; set;}

        public string attr_name {get; set;}

        public string pic {get; set;}

        public int att_value {get; set;}

        public int cStatus { get; set; }

        public string news { get; set; }
        /*-----
         * {"flag":true,"reason":0,"expl_left":4,"quality":3,
         * "attr_name":"战略","pic":"xxx"att_value":"30","cStatus":2,"news":"获得战略加成30点"}
         */ 


        public override string url { get { return urlbase + "/sanguo/explore"; } }
        /// <summary>
        /// For example, general 166 and box 2 give cmd=boxOpen, geneId=166 and boxId=2.
        /// </summary>
        public override string[] allparams { get { return new string[] { "cmd=boxOpen" ,"geneId=" + m_nGeneID.ToString(), "boxId=" + m_nBoxID.ToString()}; } }

        public override bool Analysis(NetIO nio)
        {            
            nio.ReadJsonValue(this);


            if (null != recvScript) recvScript.RecvNetTanxian_Chufa(this);

            return true;
        }
    }
}
