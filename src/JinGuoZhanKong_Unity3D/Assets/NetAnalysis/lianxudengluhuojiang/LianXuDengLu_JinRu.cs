/*
 * Loads the list from the giftlogins endpoint with cmd=main and passes it to UIMainForMyCountry.
 * listObject is a plain record of days, coin and gold. list starts with one default entry, and
 * Analysis reads the response, runs AnalysisCheck, then notifies the UI.
 */
using UnityEngine;

namespace NetLianXuDengLu
{
    public class listObject
    {
        public listObject()
        {
        }
        public int days
        {
            get;
            set;
        }
        public int coin
        {
            get;
            set;
        }
        public int gold
        {
            get;
            set;
        }
    }
    ///<summary>
    ///连续登录入口
	///</summary>
    public class JinRu : NetDataAnalysisBase
    {
		UIMainForMyCountry recvScript = null;
		public JinRu(UIMainForMyCountry script)
		{
            list = new listObject[1] { new listObject()};
			recvScript = script;
		}

        public listObject[] list
        {
            get;
            set;
        }

		public override string url
		{
			get
			{
				return urlbase + "/sanguo/giftlogins";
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
				recvScript.Recv_NetLianXuDengLu_JinRu(this);
			}
			return true;
		}
    }
}
