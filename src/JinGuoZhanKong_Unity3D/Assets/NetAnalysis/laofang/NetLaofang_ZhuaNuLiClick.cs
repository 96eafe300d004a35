/*
 * Sends cmd=refreshSlave to the prison endpoint and passes the reply to UIForLaoFangZhuaNuLi.
 * prisonerList starts as a one-element array holding a default PrisonerObject rather than null.
 * Analysis reads the response, runs AnalysisCheck, then notifies the UI.
 */
using UnityEngine;

namespace NetLaoFang
{
	/// <summary>
	/// 点击 抓奴隶
	/// </summary>
    public class ZhuaNuLiClick : NetDataAnalysisBase
    {
        UIForLaoFangZhuaNuLi recvScript = null;
        public ZhuaNuLiClick(UIForLaoFangZhuaNuLi script)
        {
            prisonerList = new PrisonerObject[1] { new PrisonerObject()};
            recvScript = script;
        }
        public PrisonerObject[] prisonerList
        {
            get;
            set;
        }
        public override string url
        {
            get
            {
                return urlbase + "/sanguo/prison";
            }
        }

        public override string[] allparams
        {
            get
            {
                return new string[1] { "cmd=refreshSlave" };
            }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);

            AnalysisCheck();

            if (recvScript != null)
            {
                recvScript.RecvNetLaofang_ZhuaNuLiClick( this );
            }
            return true;
        }
    }
}
