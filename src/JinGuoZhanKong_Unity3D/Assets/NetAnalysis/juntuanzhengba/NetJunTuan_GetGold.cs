/*
 * Sends cmd=useGold to the group endpoint. After the response is read and AnalysisCheck has run,
 * it passes curGold, remainCount, cmStatus and flag to UIForJunTuanAddCount.
 */
using UnityEngine;

namespace NetJunTuanZhengBa
{
    public class GetGold : NetDataAnalysisBase
    {
        UIForJunTuanAddCount recvScript = null;
        public GetGold(UIForJunTuanAddCount script)
        {
            recvScript = script;
        }
        public int curGold
        {
            get;
            set;
        }
        public int remainCount
        {
            get;
            set;
        }
        public int cmStatus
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
                return new string[1]{"cmd=useGold"};
            }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);

            AnalysisCheck();

            // The UI is called only after AnalysisCheck, and not at all when this object was built
            // with a null script.
            if (recvScript != null)
            {
                recvScript.RecvNetJunTuan_GetGold(this);
            }
            return true;
        }
    }
}
