/*
 * Arrow tower requests on urlbase plus "/sanguo/arrowtower", each sending only a cmd value.
 * UpdateArrowTower reports that the upgrade countdown ended. The other four form two pairs that
 * share a receiver type: a Pre class that only asks the cost (needGold for the speed-up, needCoin
 * for the repair), and a class that performs the action and returns the new balance and a status.
 * Each Analysis reads the reply into itself, calls its receiver when set, and returns true.
 */
using UnityEngine;

namespace JianTa
{
	/// <summary>
	/// Sent as cmd=raiseCountTimeComplete once the countdown ends. The reply gives the tower's
	/// current tier, any remaining time and a status where 1 means the upgrade went through.
	/// </summary>
	public class UpdateArrowTower : NetDataAnalysisBase 
	{
		private ArrowTower recvScript;
		public UpdateArrowTower(ArrowTower script)
		{
			recvScript = script;
		}
		
		public int remainTime{    get;    set; } //剩余时间
		public int curArrowtowerLevel{    get;    set; } //当前箭塔阶级
		public int status{    get;    set; } //1-升级成功
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/arrowtower";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=raiseCountTimeComplete",
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			if(recvScript!=null)
			{
				recvScript.ArrowTower_RecvUpdateArrowTower(this);
			}
			return true;
		}
	}
	
	/// <summary>
	/// Cost query for the speed-up (cmd=speedRaiseReq). It changes nothing by itself and only
	/// returns needGold.
	/// </summary>
	public class PreJianTaJiaSu : NetDataAnalysisBase 
	{
		private UIForJianTaJiaSu recvScript;
		public PreJianTaJiaSu(UIForJianTaJiaSu script)
		{
			recvScript = script;
		}
		
		public int needGold{    get;    set; } //所需元宝数
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/arrowtower";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=speedRaiseReq",
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			if(recvScript!=null)
			{
				recvScript.RecvPreJianTaJiaSu_JianTaJiaSu(this);
			}
			return true;
		}
	}
	
	/// <summary>
	/// Performs the speed-up (cmd=speedRaiseUp) and returns the new tier and gold balance to the
	/// same UIForJianTaJiaSu that received the cost.
	/// </summary>
	public class JianTaJiaSu : NetDataAnalysisBase 
	{
		private UIForJianTaJiaSu recvScript;
		public JianTaJiaSu(UIForJianTaJiaSu script)
		{
			recvScript = script;
		}
		
		public int curArrowtowerLevel{    get;    set; } //当前箭塔阶级
		public int curGold{    get;    set; } //当前元宝数
		public int status{    get;    set; } //1-操作成功
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/arrowtower";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=speedRaiseUp",
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			if(recvScript!=null)
			{
				recvScript.RecvJianTaJiaSu_JianTaJiaSu(this);
			}
			return true;
		}
	}
	
	/// <summary>
	/// Cost query for a repair (cmd=repairReq), returning only needCoin.
	/// </summary>
	public class PreJianTaWeiXiu : NetDataAnalysisBase 
	{
		private UIForJianTaWeiXiu recvScript;
		public PreJianTaWeiXiu(UIForJianTaWeiXiu script)
		{
			recvScript = script;
		}
		
		public int needCoin{    get;    set; } //所需铜钱
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/arrowtower";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=repairReq",
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			if(recvScript!=null)
			{
				recvScript.RecvPreJianTaWeiXiu_JianTaWeiXiu(this);
			}
			return true;
		}
	}
	
	/// <summary>
	/// Performs the repair (cmd=repairArrowtower) and returns the coin balance and a status, where
	/// 1 means success, to the same UIForJianTaWeiXiu.
	/// </summary>
	public class JianTaWeiXiu : NetDataAnalysisBase 
	{
		private UIForJianTaWeiXiu recvScript;
		public JianTaWeiXiu(UIForJianTaWeiXiu script)
		{
			recvScript = script;
		}
		
		public int curCoin{    get;    set; } //当前铜钱数
		public int status{    get;    set; } //1-修理成功
		
		public override string url
		{
			get
			{
				return urlbase + "/sanguo/arrowtower";
			}
		}
		
		public override string[] allparams
		{
			get
			{
				string[] strParams = new string[]{
					"cmd=repairArrowtower",
				};
				return strParams;
			}
		}
		
		public override bool Analysis(NetIO nio)
		{
			nio.ReadJsonValue(this);
			if(recvScript!=null)
			{
				recvScript.RecvJianTaWeiXiu_JianTaWeiXiu(this);
			}
			return true;
		}
	}
}
