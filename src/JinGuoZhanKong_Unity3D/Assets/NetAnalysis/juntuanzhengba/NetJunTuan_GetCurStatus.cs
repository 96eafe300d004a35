/*
 * Loads the status from the group endpoint with cmd=main and hands it to UIForJuntuan. The
 * constructor gives face, general and player non-null starting values. remainTime holds no value
 * of its own; it goes through the shared user record and turns a countdown into an absolute time
 * on the realtime clock. Analysis reads the response, runs AnalysisCheck and then notifies the UI.
 */
using UnityEngine;

namespace NetJunTuanZhengBa
{
    ///<summary>
    ///获取状态
	///</summary>
    public class GetCurStatus : NetDataAnalysisBase
    {
		UIForJuntuan recvScript = null;
		public GetCurStatus(UIForJuntuan script)
		{
            face = string.Empty;
			recvScript = script;
            general = new GeneralView.OneGeneral();
            // One default player is set here, so the array is not null before a reply replaces it.
            player = new player[1]{new player()};
        }

        public GeneralView.OneGeneral general
        {
            get;
            set;
        }
        public int remainCount
        {
            get;
            set;
        }
        public player[] player
        {
            get;
            set;
        }
        public int rank
        {
            get;
            set;
        }
        public int winCount
        {
            get;
            set;
        }
        /// <summary>
        /// The setter stores value plus Time.realtimeSinceStartup, and the getter returns that
        /// stored sum. Example: setting 30 when the clock reads 100 stores 130, and reading it back
        /// gives 130, not 30. GetGift writes the same field, so whichever sets it last wins.
        /// </summary>
        public float remainTime
        {
            get
            {
                return GamePlayer.Instance.users.remainTimeMainJT;
            }
            set
            {
                GamePlayer.Instance.users.remainTimeMainJT = value + Time.realtimeSinceStartup;
            }
        }
        public int isGet
        {
            get;
            set;
        }
        public int flag
        {
            get;
            set;
        }
        public string face
        {
            get;
            set;
        }
        public int sol
        {
            get;
            set;
        }
        public int workNum
        {
            get;
            set;
        }
        public int award_work
        {
            get;
            set;
        }
        public int award_sol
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
				return new string[1]{"cmd=main"};
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
            
			AnalysisCheck();
			
			if (recvScript != null)
			{
				recvScript.RecvNetJunTuan_GetCurStatus(this);
			}
			return true;
		}
	}
}
