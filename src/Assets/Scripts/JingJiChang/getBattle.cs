/*
 * Requests one page of arena battle logs with cmd=viewLog, sending pageNo as pN and pageSize as
 * pS. Once nio.ReadJsonValue and AnalysisCheck have run, it passes the handler to
 * UIForJingjichangZhanbao.RecvNetJingJiChang_GetBattle.
 */
using Newtonsoft.Json;
using NetHotel;
using UnityEngine;

namespace NetJingJiChang
{
	public class GetBattle : NetDataAnalysisBase
	{

		private UIForJingjichangZhanbao recvScript;

		/// <summary>
		/// Request inputs fixed at construction. The pN and pS properties below are separate
		/// members and are not what allparams sends.
		/// </summary>
		public int pageNo, pageSize;

		public GetBattle(UIForJingjichangZhanbao script, int _pageNo, int _pageSize)
		{
			recvScript = script;
			pageNo = _pageNo;
			pageSize = _pageSize;
			// Preset with one default logList entry so the array is not null before the reply is
			// read.
			this.logList = new logList[1];
			this.logList[0] = new logList();
		}

		public logList[] logList{
			get ;
			set ;
		}

		public int flag {
			get ;
			set ;
		}

		public int totalPage {
			get ;
			set ;
		}

		#region implemented abstract members of NetDataAnalysisBase
		public override string url {
			get {
				return NetDataAnalysisBase.urlbase + "/sanguo/arena";
			}
		}

		public override string[] allparams{
			get {
				return new string[3]{
					"cmd=viewLog",
					"pN=" + pageNo,
					"pS=" + pageSize
				};
			}
		}

		public int pN {
			get;
			set;
		}

		public int pS {
			get;
			set;
		}
	
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue( this );
			AnalysisCheck();
			if( recvScript != null ){
				recvScript.RecvNetJingJiChang_GetBattle( this );
			}
			return true;
		}

		#endregion
	}
}
