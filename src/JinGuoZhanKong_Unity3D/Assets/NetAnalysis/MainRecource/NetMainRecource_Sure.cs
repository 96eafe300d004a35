/*
 * Sends cmd=add for a purchase kind to the same consumeGold endpoint that the cmd=main request
 * uses. After reading and checking the response, it passes the parsed counts, gold and coin to
 * UIForMainGroup.
 */
using UnityEngine;

namespace NetMainRecource
{
	/// <summary>
	/// 扣除需要的元宝
	/// </summary>
	public class Sure : NetDataAnalysisBase
	{
        public int m_nKind;
        UIForMainGroup recvScript = null;
		public Sure(UIForMainGroup script, int nKind)
		{
            m_nKind = nKind;
			recvScript = script;
		}
        public int curNum
        {
            get;
            set;
        }
        public int buyNum
        {
            get;
            set;
        }
        public int curGold
        {
            get;
            set;
        }
        public int curCoin
        {
            get;
            set;
        }

		public override string url
		{
			get
			{
				return urlbase + "/sanguo/consumeGold";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				return new string[2]{"cmd=add", "kind=" + m_nKind.ToString()};
			}
		}
		
		/// <summary>
		/// The order is fixed: read the response into this object, check it, and only then notify
		/// the UI. The notify step is skipped when no script was given.
		/// </summary>
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			
			AnalysisCheck();
			
			if (recvScript != null)
			{    
				recvScript.RecvNetMainRecource_SureRecource( this );
			}
			return true;
		}
    }
}
