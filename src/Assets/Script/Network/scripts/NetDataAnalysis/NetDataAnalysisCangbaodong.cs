/*
 * Requests for the screen served at urlbase plus "/sanguo/hole". Each sends a single cmd value and
 * no other parameters. Every class takes the UIForCangbaodong that receives it, and in Analysis
 * reads the reply into itself with NetIO.ReadJsonValue, then calls its own receiver method on that
 * UI when the reference is set. Unlike the store classes, none of them calls AnalysisCheck, and
 * each Analysis returns true. Nothing here links one request to another: the check-then-act pairs
 * (free_dig_speed then updateDataHole_succeed, digbygold_press then dlgbygold_ok) rely on the
 * sender to keep that order.
 */
using UnityEngine;

namespace NetCangbaodong
{
	/// <summary>
	/// Status request sent as cmd=main. Its reply holds the free and paid dig counters, the
	/// remaining timer, the gold cost of a ten-dig and the coin total.
	/// </summary>
	public class GetCurStatus : NetDataAnalysisBase 
	{
		private UIForCangbaodong recvScript;
		public GetCurStatus(UIForCangbaodong script)
		{
			recvScript = script;
		}
		
		public int user_Id{    get;    set; } //用户id
		public int freeDigLeft{    get;    set; } //剩余免费探索次数
		public int remainTime{    get;    set; } //剩余加速时间
		public int digLeft{    get;    set; } //探索剩余次数
		public int gold_num{    get;    set; } //挖宝十次元宝数
		public int curCoin{    get;    set; } //当前铜钱数
		public int flag{    get;    set; } //1-操作成功
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/hole";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=main",
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			if(recvScript!=null)
			{
				recvScript.RecvNetCangbaodong_GetCurStatus(this);
			}
			return true;
		}
	}

	/// <summary>
	/// Performs a free dig. The reply holds the prizes as arrays, the remaining free count and the
	/// seconds until the next free dig.
	/// </summary>
	public class free_dig_press : NetDataAnalysisBase 
	{
		private UIForCangbaodong recvScript;
		public free_dig_press(UIForCangbaodong script)
		{
			recvScript = script;
			// Each array starts with one element, and the two string arrays hold an empty string,
			// so all five are non-null before the reply is read.
			itemIdArray = new int[1];
			itemQtyArray = new int[1];
			itemPicArray = new string[1];
			itemPicArray[0]=string.Empty;
			itemTimesArray = new int[1];
			nFinalName = new string[1];
			nFinalName[0]=string.Empty;
		}
		
		public int[] itemIdArray{    get;    set; } //奖品物品id数组,如果小于0，则为装备库中该装备id绝对值
		public int[] itemQtyArray{    get;    set; } //奖品物品数量数组,如果小于0，则为装备库中该装备数量绝对值
		public string[] itemPicArray{    get;    set; } //物品图片
		public int[] itemTimesArray{    get;    set; } //显示几连击数组
		public string[] nFinalName{    get;    set; } //几连击称号数组
		public int itemCount{    get;    set; } //出现物品数
		public int freedigleft{    get;    set; } //剩余免费探索次数
		public int need_time{    get;    set; } //下一次探索需要秒数
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/hole";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=freeDigPress",
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			if(recvScript!=null)
			{
				recvScript.RecvNetCangbaodong_BtnMianfei(this);
			}
			return true;
		}
	}
	
	/// <summary>
	/// Asks about speeding up the free-dig timer (cmd=iffreeDigSpeed) and what it costs in gold.
	/// This class does not perform the speed-up itself.
	/// </summary>
	public class free_dig_speed : NetDataAnalysisBase 
	{
		private UIForCangbaodong recvScript;
		public free_dig_speed(UIForCangbaodong script)
		{
			recvScript = script;
		}
		
		public int needGold{    get;    set; } //需要元宝数
		public int reason{    get;    set; } //1为免费       2为元宝加速
		public int flag{    get;    set; } //1-操作成功
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/hole";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=iffreeDigSpeed",
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			if(recvScript!=null)
			{
				recvScript.RecvNetCangbaodong_ShifouYuanbaojiasu(this);
			}
			return true;
		}
	}
	
	/// <summary>
	/// Sends cmd=freeDigSpeed, the action that follows the free_dig_speed check. Its reply carries
	/// the gold left and a success flag.
	/// </summary>
	public class updateDataHole_succeed : NetDataAnalysisBase 
	{
		private UIForCangbaodong recvScript;
		public updateDataHole_succeed(UIForCangbaodong script)
		{
			recvScript = script;
		}
		
		public int currgold{    get;    set; } //当前元宝数
		public int flag{    get;    set; } //1-操作成功
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/hole";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=freeDigSpeed",
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			if(recvScript!=null)
			{
				recvScript.RecvNetCangbaodong_Yuanbaojiasu(this);
			}
			return true;
		}
	}
	
	/// <summary>
	/// Check before a dig paid in gold (cmd=digByGoldPress). needGold and currGold let the UI show
	/// cost against balance, and reason explains a refusal.
	/// </summary>
	public class digbygold_press : NetDataAnalysisBase 
	{
		private UIForCangbaodong recvScript;
		public digbygold_press(UIForCangbaodong script)
		{
			recvScript = script;
		}
		
		public int reason{    get;    set; } //1-元宝不够       4-等级不够
		public int needGold{    get;    set; } //需要元宝数
		public int currGold{    get;    set; } //当前元宝数
		public int digLeft{    get;    set; } //挖探剩余次数
		public int flag{    get;    set; } //1-操作成功
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/hole";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=digByGoldPress",
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			if(recvScript!=null)
			{
				recvScript.RecvNetCangbaodong_Btn10Yuanbao(this);
			}
			return true;
		}
	}
	
	/// <summary>
	/// Carries out the gold dig (cmd=digByGoldOk). Its prize arrays have the same shape and the
	/// same one-element defaults as free_dig_press, and it also returns digLeft and currGold.
	/// </summary>
	public class dlgbygold_ok : NetDataAnalysisBase 
	{
		private UIForCangbaodong recvScript;
		public dlgbygold_ok(UIForCangbaodong script)
		{
			recvScript = script;
			itemIdArray = new int[1];
			itemQtyArray = new int[1];
			itemPicArray = new string[1];
			itemPicArray[0]=string.Empty;
			itemTimesArray = new int[1];
			nFinalName = new string[1];
			nFinalName[0]=string.Empty;
		}
		
		public int[] itemIdArray{    get;    set; } //奖品物品id数组,如果小于0，则为装备库中该装备id绝对值
		public int[] itemQtyArray{    get;    set; } //奖品物品数量数组,如果小于0，则为装备库中该装备数量绝对值
		
		public string[] itemPicArray{    get;    set; } //物品图片
		public int[] itemTimesArray{    get;    set; } //显示几连击数组
		
		public int digLeft{    get;    set; } //探索剩余次数
		public string[] nFinalName{    get;    set; } //几连击称号数组
		public int reason{    get;    set; } //1为元宝挖宝  0成功
		public int itemCount{    get;    set; } //出现物品数
		public int currGold{    get;    set; } //当前元宝数
		public int flag{    get;    set; } //1-操作成功
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/hole";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=digByGoldOk",
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			if(recvScript!=null)
			{
				recvScript.RecvNetCangbaodong_QueDingWaBao(this);
			}
			return true;
		}
	}
	
	/// <summary>
	/// Sends cmd=explore. The reply returns the current and required general levels, so the
	/// receiver can show the gap when flag is not 1.
	/// </summary>
	public class explore : NetDataAnalysisBase 
	{
		private UIForCangbaodong recvScript;
		public explore(UIForCangbaodong script)
		{
			recvScript = script;
		}
		
		public int curLevel{    get;    set; } //当前武将等级
		public int needLevel{    get;    set; } //所需武将等级
		public int flag{    get;    set; } //　1-正常探索
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/hole";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=explore",
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			if(recvScript!=null)
			{
				recvScript.RecvNetCangbaodong_CangbaodongBtnTanxian(this);
			}
			return true;
		}
	}
}
