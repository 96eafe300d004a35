/*
 * Holds the shared record classes and the cmd=getGift request. groupGene, player and logList are
 * plain records whose constructors set each of their string properties to string.Empty.
 * GetViewGeneral, GetCurStatus, GetGift, GetPageScroll and GetBattle in this namespace start with
 * one-element arrays of them. GetGift sends cmd=getGift to the group endpoint, reads and checks
 * the response, then hands it to UIForJuntuan. Its remainTime goes through the shared user record
 * in the same way as GetCurStatus.remainTime.
 */
using UnityEngine;

namespace NetJunTuanZhengBa
{
    public class groupGene
    {
        /// <summary>
        /// face and warMethod start as empty strings rather than null. GetViewGeneral keeps an
        /// array of these records.
        /// </summary>
        public groupGene()
        {
            face = string.Empty;
            warMethod = string.Empty;
        }
		public int gID
		{
			get;
			set;
		}
		public string face
		{
			get;
			set;
		}
        public int level
        {
            get;
            set;
        }
        public string warMethod
        {
            get;
            set;
        }
    }

	public class player
    {
        /// <summary>
        /// name, face and juben start empty. GetCurStatus and GetGift keep arrays of these records.
        /// </summary>
        public player()
        {
            name = string.Empty;
            face = string.Empty;
            juben = string.Empty;
        }
        public int userId
        {
            get;
            set;
        }
        public string face
        {
            get;
            set;
        }
        public int order
        {
            get;
            set;
        }
        public int level
        {
            get;
            set;
        }
        public string name
        {
            get;
            set;
        }
        public string juben
        {
            get;
            set;
        }
    }
    public class logList
    {
        /// <summary>
        /// param, log and juben start as string.Empty. GetPageScroll and GetBattle in this
        /// namespace keep arrays of these records.
        /// </summary>
        public logList()
        {
            param = string.Empty;
            log = string.Empty;
            juben = string.Empty;
        }
        public int preTime
        {
            get;
            set;
        }
        public int id
        {
            get;
            set;
        }
        public string log
        {
            get;
            set;
        }
        public int attackid
        {
            get;
            set;
        }
        public int guardid
        {
            get;
            set;
        }
        public int victory
        {
            get;
            set;
        }
        public string param
        {
            get;
            set;
        }
        public string juben
        {
            get;
            set;
        }
    }
    ///<summary>
    ///领取宝箱
	///</summary>
    public class GetGift : NetDataAnalysisBase
    {
        UIForJuntuan recvScript = null; 
        public GetGift(UIForJuntuan script)
        {
            // general and player start non-null, with player holding one default entry.
            recvScript = script;
            general = new GeneralView.OneGeneral();
            player = new player[1]{new player()};
        }

        public GeneralView.OneGeneral general
        {
            get;
            set;
        }
        public player[] player
        {
            get;
            set;
        }
        public int work_num
        {
            get;
            set;
        }
        public int sol_num
        {
            get;
            set;
        }
        public int isGet
        {
            get;
            set;
        }
        public int work_gift
        {
            get;
            set;
        }
        public int sol_gift
        {
            get;
            set;
        }
        public int rank
        {
            get;
            set;
        }
        public int flag
        {
            get;
            set;
        }
        public int award_sol
        {
            get;
            set;
        }
        public int award_work
        {
            get;
            set;
        }
        public int winCount
        {
            get;
            set;
        }
        public int remainCount
        {
            get;
            set;
        }
        /// <summary>
        /// Works the same way as GetCurStatus.remainTime: the setter stores value +
        /// Time.realtimeSinceStartup in the shared user record. A value of 45 set when the clock
        /// reads 200 reads back as 245.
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
                return new string[1]{"cmd=getGift"};
            }
        }

        /// <summary>
        /// Reads the response into this object, runs AnalysisCheck, then notifies UIForJuntuan if
        /// one was given. Returns true whenever it completes.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            
            AnalysisCheck();
            
            if (recvScript != null)
            {
                recvScript.RecvNetJunTuan_GetGift(this);
            }
            return true;
        }
    }
}
