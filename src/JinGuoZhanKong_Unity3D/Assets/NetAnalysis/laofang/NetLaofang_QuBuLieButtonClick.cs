/*
 * Sends cmd=experienceCatch to the prison endpoint with a level and a cage_index, then passes the
 * reply to UIForLaoFangWeiZheMoGroup. The constructor sets slaveName and headUrl to empty strings.
 * Analysis reads the response, runs AnalysisCheck, then notifies the group.
 */
using UnityEngine;

namespace NetLaoFang
{
	/// <summary>
	/// 取不烈按钮
	/// </summary>
	public class QuBuLieButtonClick : NetDataAnalysisBase
	{
        UIForLaoFangWeiZheMoGroup recvScript = null;
        private int hao;
        private int dengji; 
        public QuBuLieButtonClick(UIForLaoFangWeiZheMoGroup script, int _hao, int _dengji)
        {
            slaveName = string.Empty;
            recvScript = script;
            hao = _hao;
            dengji = _dengji;
            headUrl = string.Empty;
        }
        public int slaveLevel
        {
            get;
            set;
        }
        public int leftTime
        {
            get;
            set;
        }
        public int experience
        {
            get;
            set;
        }
        public int tortureNumber
        {
            get;
            set;
        }
        public int cmStatus
        {
            get;
            set;
        }
        public string slaveName
        {
            get;
            set;
        }
        public string headUrl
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
                // The wire order is level then cage_index, while the constructor takes hao before
                // dengji. Example: _hao 1, _dengji 3 gives "level=3" and "cage_index=1".
                return new string[3] { "cmd=experienceCatch",
                                        "level=" + dengji.ToString(),
                                        "cage_index=" + hao.ToString()
                };
			}
		}

		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			
			AnalysisCheck();
			
			if (recvScript != null)
			{
				recvScript.RecvNetLaofang_QuBuLieButtonClick( this );
			}
			return true;
		}
    }
}
