/*
 * Builds the notice requests to /sanguo/notice: fetching special or update notice lists by kind,
 * showing one notice, and claiming a notice's reward. sys_notice is a plain carrier for one notice
 * entry that list replies are parsed into. Each request class fills its own properties from the
 * JSON reply with nio.ReadJsonValue and runs AnalysisCheck. It then passes itself to its UI
 * receiver if one was given. None of these classes write shared player state.
 */
using UnityEngine;
using Encounter;

namespace NetGongGao
{
	public class sys_notice 
	{
		/// <summary>
		/// The strings start empty so a freshly built entry never holds null text.
		/// </summary>
		public sys_notice()
		{
			title = string.Empty;
			content = string.Empty;
			condition = string.Empty;
			items_att = string.Empty;
			gift_ids = string.Empty;
		}

		public int id
		{
			get;
			set;
		}
		
		public string title
		{
			get;
			set;
		}

		public string content
		{
			get;
			set;
		}

		public int is_att
		{
			get;
			set;
		}

		public string condition
		{
			get;
			set;
		}

		public int is_dis
		{
			get;
			set;
		}

		public string items_att
		{
			get;
			set;
		}

		public int coin_att
		{
			get;
			set;
		}

		public int gold_att
		{
			get;
			set;
		}

		public int order_att
		{
			get;
			set;
		}

		public int exp_att
		{
			get;
			set;
		}

		public int food_att
		{
			get;
			set;
		}

		public int pop_att
		{
			get;
			set;
		}

		public int sol_att
		{
			get;
			set;
		}

		public int inte_att
		{
			get;
			set;
		}

		public int notice_type
		{
			get;
			set;
		}

		public string gift_ids
		{
			get;
			set;
		}

		public int status
		{
			get;
			set;
		}
	}


	//特殊公告
	public class GetCurStatusTeShu :  NetDataAnalysisBase

	{
		private UIForGongGao recvScript;
		private int kind;


		/// <summary>
		/// The single placeholder entry keeps sys_notice non-null with length 1 until the reply
		/// replaces the array.
		/// </summary>
		public GetCurStatusTeShu(UIForGongGao script, int _kind)
		{
			recvScript = script;
			kind = _kind;
			sys_notice = new NetGongGao.sys_notice[1];
			sys_notice[0] = new NetGongGao.sys_notice();
		}


		public sys_notice[]  sys_notice
		{
			get;
			set;
		}
		public int ttotal_pay
		{
			get;
			set;
		}

		public override string url 
		{
			get
			{
				return urlbase + @"/sanguo/notice";
			}
		}
		public override string[] allparams
		{
			get
			{
				// Same cmd=subMain as GetCurStatusGengXin. Only kind and the receiver method
				// differ between the two.
				return new string[]{"cmd=subMain","kind=" + kind.ToString()};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if( recvScript != null)
			{
				recvScript.RecvNetGongGao_GetCurStatusTeShu(this);
			}
			return true;
		}
	}
	//更新公告
	public class GetCurStatusGengXin :  NetDataAnalysisBase
		
	{
		
		private UIForGongGao recvScript;
		public int kind;

		public GetCurStatusGengXin(UIForGongGao script, int _kind)
		{
			recvScript = script;
			kind = _kind;
			// Also resets the inherited reason to empty, which GetCurStatusTeShu does not do.
			reason = string.Empty;
			sys_notice = new NetGongGao.sys_notice[1];
			sys_notice[0] = new NetGongGao.sys_notice();
		}


		public sys_notice[]  sys_notice
		{
			get;
			set;
		}
		public int ttotal_pay
		{
			get;
			set;
		}

		public override string url 
		{
			get
			{
				return urlbase + @"/sanguo/notice";
			}
		}
		public override string[] allparams
		{
			get
			{
				return new string[]{"cmd=subMain","kind=" + kind.ToString()};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if( recvScript != null)
			{
				recvScript.RecvNetGongGao_GetCurStatusGengXin(this);
			}
			return true;
		}
	}
		
	//查看公告
	public class GetCurShowNotice :  NetDataAnalysisBase
		
	{
		
		private UIListGroupForGongGao recvScript;
		/// <summary>
		/// Public field sent as noticeId, identifying which notice to show.
		/// </summary>
		public int _noticeId;
			
		public GetCurShowNotice(UIListGroupForGongGao script,int send_noticeId)
		{
			content = string.Empty;
			_noticeId = send_noticeId;
			recvScript = script;
		}

		/// <summary>
		/// flag and reason are declared by this class and hide the inherited members of those
		/// names, and reason is an int here. Code holding the object as NetDataAnalysisBase sees
		/// the inherited ones instead.
		/// </summary>
		public int flag
		{
			get;
			set;
		}

		public int reason
		{
			get;
			set;
		}

		public int Is_att
		{
			get;
			set;
		}

		public int status
		{
			get;
			set;
		}

		public string content
		{
			get;
			set;
		}
		public override string url 
		{
			get
			{
				return urlbase + @"/sanguo/notice";
			}
		}
		public override string[] allparams
		{
			get
			{
				return new string[]{"cmd=shownotice","noticeId=" + _noticeId.ToString()};
			}
		}
		
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if( recvScript != null)
			{
				recvScript.RecvNetGongGao_GetCurShowNotice(this);
			}
			return true;
		}
	}
	//领取奖励
	public class GetCurStatusReward :  NetDataAnalysisBase
		
	{
		
		private UIListForGongGao recvScript;
		public int noticeId;
		
		/// <summary>
		/// Every array starts as a one-element placeholder holding zero or empty, so each is
		/// non-null with length 1 until the reply replaces it.
		/// </summary>
		public GetCurStatusReward(UIListForGongGao script, int _noticeId)
		{
			reason = string.Empty;
			recvScript = script;
			noticeId = _noticeId;
			EquNameList = new string[1];
			EquNameList[0] = string.Empty;
			nameList = new string[1];
			nameList[0] = string.Empty;
			ItemId = new int[1];
			ItemId[0] = 0;
			EquNumList = new int[1];
			EquNumList[0] = 0;
			numList = new int[1];
			numList[0] = 0;
			equ_Id = new int[1];
			equ_Id[0] = 0;

			sys_notice = new NetGongGao.sys_notice[1];
			sys_notice[0] = new sys_notice();
		}

		/// <summary>
		/// Like GetCurShowNotice, this class declares its own flag and reason, hiding the inherited
		/// ones. The constructor's reason = string.Empty therefore sets this class's string.
		/// </summary>
		public int flag
		{
			get;
			set;
		}

		public sys_notice[]  sys_notice
		{
			get;
			set;
		}
		public int ttotal_pay
		{
			get;
			set;
		}

		public string reason
		{
			get;
			set;
		}

		public int[] ItemId
		{
			get;
			set;
		}

		public int[] EquNumList
		{
			get;
			set;
		}

		public int[] numList
		{
			get;
			set;
		}

		public string[] nameList
		{
			get;
			set;
		}

		public int[] equ_Id
		{
			get;
			set;
		}

		public string[] EquNameList
		{
			get;
			set;
		}

		public int Coin_num
		{
			get;
			set;
		}
		
		public int Gold_num
		{
			get;
			set;
		}
		
		public int Order_num
		{
			get;
			set;
		}
		
		public int Exp
		{
			get;
			set;
		}
		
		public int Food_num
		{
			get;
			set;
		}
		
		public int Pop_num
		{
			get;
			set;
		}
		
		public int Sol_num
		{
			get;
			set;
		}
		
		public int Inte_num
		{
			get;
			set;
		}

		public int status
		{
			get;
			set;
		}
		
		public int curCoin
		{
			get;
			set;
		}
		public int curGold
		{
			get;
			set;
		}
		public int curOrder
		{
			get;
			set;
		}
		public int curFood
		{
			get;
			set;
		}
		public int curPop
		{
			get;
			set;
		}
		
		public int curSol
		{
			get;
			set;
		}
		public int curInte
		{
			get;
			set;
		}

		public override string url 
		{
			get
			{
				return urlbase + @"/sanguo/notice";
			}
		}
		public override string[] allparams
		{
			get
			{
				return new string[]{"cmd=reward","noticeId=" + noticeId.ToString()};
			}
		}
		
		/// <summary>
		/// The receiver gets the whole object and reads the reward lists and cur totals from it.
		/// </summary>
		public override bool Analysis (NetIO nio)
		{
			nio.ReadJsonValue(this);
			AnalysisCheck();
			if( recvScript != null)
			{
				recvScript.RecvNetGongGao_GetCurStatusReward(this);
			}
			return true;
		}
	}
}
