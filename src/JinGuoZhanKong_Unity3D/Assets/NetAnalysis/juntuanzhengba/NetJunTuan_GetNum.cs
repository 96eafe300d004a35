/*
 * Sends cmd=clickGold to the group endpoint with no other parameters. Once the response is read
 * and AnalysisCheck has run, it gives the reply, holding needGold and flag, to UIForJuntuan.
 */
using UnityEngine;

namespace NetJunTuanZhengBa
{
    public class GetNum : NetDataAnalysisBase
    {
        UIForJuntuan recvScript = null;
        public GetNum(UIForJuntuan script)
        {
            recvScript = script;
        }
        public int needGold
        {
            get;
            set;
        }
        public int flag
        {
            get;
            set;
        }

        public override string url
        {
            get
            {
                return urlbase + "/sanguo/group";
            }
        }

        public override string[] allparams
        {
            get
            {
                return new string[1]{"cmd=clickGold"};
            }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);

            AnalysisCheck();

            if (recvScript != null)
            {
                recvScript.RecvNetJunTuan_GetNum(this);
            }
            return true;
        }
    }
}
