/*
 * Raises a general's power in the explore feature by sending cmd=raiseGenePower with the general
 * id to /sanguo/explore. It passes the flag, reason and gold figures to a UIForTanxian through
 * RecvNetTanxian_RaiseGenePower. It has no offer list, and Analysis reads the JSON without
 * AnalysisCheck.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine;

using Newtonsoft.Json;

namespace NetTanxian
{
    public class raiseGenePower : NetDataAnalysisBase
    {
        private UIForTanxian recvScript;
        private int m_nGeneId;

        public raiseGenePower(UIForTanxian script,int nGeneId)
        {
            recvScript = script;
            this.m_nGeneId = nGeneId;
        }

        public int flag {get; set;}

        /// <summary>
        /// reason is an int here, while the refresh requests declare it as a string.
        /// </summary>
        public int reason {get; set;}

        public int currGold { get; set; }

        public int  needGold {get; set;}

        public int cmStatus { get; set; }
        /*---
         * { cmStatus : 2, flag : true, reason : 0, currGold : currGold,needGold : needGold }
         */ 

        public override string url { get { return urlbase + "/sanguo/explore"; } }
        public override string[] allparams { get { return new string[] { "cmd=raiseGenePower","geneId=" + m_nGeneId.ToString()  }; } }

        public override bool Analysis(NetIO nio)
        {            
            nio.ReadJsonValue(this);

       

            if (null != recvScript) recvScript.RecvNetTanxian_RaiseGenePower(this);

            return true;
        }
    }
}
