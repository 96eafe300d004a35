/*
 * Requests details for one user id with cmd=playerClick on the group endpoint and passes them to
 * UIForJunTuanTanchu. The constructor stores the id in _uID, which allparams sends as uID, and
 * sets face and name to empty strings. Analysis reads the response, runs AnalysisCheck, then
 * notifies the UI.
 */
using UnityEngine;

namespace NetJunTuanZhengBa
{
    ///<summary>
    ///出击玩家信息
	///</summary>
    public class GetPlayer : NetDataAnalysisBase
    {
		UIForJunTuanTanchu recvScript = null;                              
		public GetPlayer(UIForJunTuanTanchu script, int uID_send)
		{
			recvScript = script;
            face = string.Empty;
            name = string.Empty;
			// Only _uID reaches the request. The uID property is separate and stays at zero here.
			// Example: an id of 5021 gives "uID=5021".
			_uID = uID_send;
		}
        public int flag
        {
            get;
            set;
        }
        public int uID
        {
            get;
            set;
        }
        public string face
        {
            get;
            set;
        }
        public string name
        {
            get;
            set;
        }
        public int level
        {
            get;
            set;
        }
        public int rank
        {
            get;
            set;
        }
        public int team
        {
            get;
            set;
        }
        public int gID
        {
            get;
            set;
        }
        public int _uID;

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
                return new string[2]{"cmd=playerClick", "uID=" + _uID.ToString()};
            }
        }

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);

            AnalysisCheck();

            if (recvScript != null)
            {
                recvScript.RecvNetJunTuan_GetPlayer(this);
            }
            return true;
        }
    }
}
