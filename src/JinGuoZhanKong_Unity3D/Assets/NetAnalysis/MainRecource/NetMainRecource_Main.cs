/*
 * Asks the consumeGold endpoint about a purchase kind with cmd=main and returns the reply to
 * whichever of two UI types created the request. Each constructor stores the kind, keeps the
 * caller as a plain object and records that caller's type name in ObjName. Analysis reads the
 * response and runs AnalysisCheck, then switches on ObjName to cast the object back and call that
 * type's own receive method.
 */
using UnityEngine;

namespace NetMainRecource
{
	/// <summary>
	/// 扣除需要的元宝
	/// </summary>
	public class Main : NetDataAnalysisBase
	{
        public int m_nKind;
        /// <summary>
        /// This tag picks the cast in Analysis. It must match a case label exactly, or no receiver
        /// is called. Both constructors set it to their own parameter type's name.
        /// </summary>
        string ObjName;
        object recvObject = null;

		public Main(XinxilanGroupForMyCountry script, int nKind)
		{
            m_nKind = nKind;
            ObjName = "XinxilanGroupForMyCountry";
            recvObject = script;
		}

		public Main(UIMainForChuZheng script, int nKind)
		{
			m_nKind = nKind;
            ObjName = "UIMainForChuZheng";
            recvObject = script;
		}
		
		public int needGold
		{
			get;
			set;
		}
        public int BuyNum
        {
            get;
            set;
        }
        public int MaxCount
        {
            get;
            set;
        }
        public int Count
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
				// Example: kind 3 gives "cmd=main" and "kind=3".
				return new string[2]{"cmd=main", "kind=" + m_nKind.ToString()};
			}
		}

        public override bool Analysis(NetIO nio)
        {
            nio.ReadJsonValue(this);

            AnalysisCheck();

            if (recvObject != null)
            {
                switch (ObjName)
                {
                    case "XinxilanGroupForMyCountry":
                        ((XinxilanGroupForMyCountry)recvObject).RecvNetMainRecource_MainRecource(this);
                        break;

                    case "UIMainForChuZheng":
                        ((UIMainForChuZheng)recvObject).RecvJia(this);
                        break;
                }
            }

            return true;
        }
    }
}
