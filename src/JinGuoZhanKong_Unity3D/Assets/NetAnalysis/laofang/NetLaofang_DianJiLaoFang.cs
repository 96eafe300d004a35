/*
 * Defines two record classes for the prison lists and the cmd=main request for one cage.
 * PrisonerObject and EnemyObject are plain records whose constructors set headUrl and name to
 * string.Empty. ZhuaNuLiClick and ChouRenClick keep arrays of them. LaoFangButtonClick sends
 * cmd=main with its number as level, reads and checks the response, then hands it to UIForLaoFang.
 */
using UnityEngine;

namespace NetLaoFang
{
	/// <summary>
	/// 点击玩家的牢房时
	/// </summary>
	public class PrisonerObject
	{
        /// <summary>
        /// headUrl and name start as empty strings rather than null. ZhuaNuLiClick.prisonerList
        /// holds these records.
        /// </summary>
        public PrisonerObject()
        {
            headUrl = string.Empty;
            name = string.Empty;
        }
        public string headUrl
        {
            get;
            set;
        }
        public int camp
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
        public int slaveId
        {
            get;
            set;
        }
        public int userId
        {
            get;
            set;
        }
    }
	public class EnemyObject
	{
        /// <summary>
        /// EnemyObject has the same fields as PrisonerObject minus slaveId. ChouRenClick.enemyList
        /// holds these records.
        /// </summary>
        public EnemyObject()
        {
            headUrl = string.Empty;
            name = string.Empty;
        }
        public string headUrl
        {
            get;
            set;
        }
        public int camp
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
        public int userId
        {
            get;
            set;
        }
    }
    public class LaoFangButtonClick : NetDataAnalysisBase
    {
        UIForLaoFang recvScript = null;
        /// <summary>
        /// This is the number from the caller, sent under the parameter name level.
        /// </summary>
        private int hao;
        public LaoFangButtonClick(UIForLaoFang script, int _hao)
        {
            headUrl = string.Empty;
		    name = string.Empty;
            recvScript = script;
            hao = _hao;
        }
        public int prisonCount
        {
            get;
            set;
        }
        public string headUrl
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
        public int tortureNumber
        {
            get;
            set;
        }
        public int leftTime
        {
            get;
            set;
        }
        public int torture_type
        {
            get;
            set;
        }
        public int get_num
        {
            get;
            set;
        }
		public int userId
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
                // Example: hao 2 gives "cmd=main" and "level=2".
                return new string[2]{ "cmd=main", "level=" + hao.ToString()};
            }
        }

        /// <summary>
        /// Reads the response, runs AnalysisCheck, then notifies UIForLaoFang if one was given.
        /// Returns true whenever it completes.
        /// </summary>
        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);
            AnalysisCheck();
            if (recvScript != null)
            {
                recvScript.RecvNetLaofang_LaoFangButtonClick(this);
            }
            return true;
        }
    }
}
