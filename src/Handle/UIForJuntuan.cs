/*
 * Main contest panel. Initialize requests GetCurStatus, wires the buttons, sets up List, preloads
 * a hidden add-count group and registers as GamePlayer's DianJiangTai listener, so every change
 * there asks for status again. RecvNetJunTuan_GetCurStatus keeps the reply, stores the general's
 * id, fills the labels, hands the reply to List and the general to WuJiangKa, and sets GO from
 * isGet. While GO is true, Update counts down to remainTimeMainJT. Claiming the reward sends
 * GetGift and, on success, asks for status again. Child popups read owngenId and count back
 * through SetOwnGenID and SetCount.
 */
using UnityEngine;

public class UIForJuntuan : CLUIPanel1, IDianJiangTaiChangedListener
{
	/// <summary>
	/// Last successful status reply.
	/// </summary>
	NetJunTuanZhengBa.GetCurStatus net;
	/// <summary>
	/// True while a reward countdown runs. Update clears it once the deadline passes, and a status
	/// reply with isGet 0 also clears it.
	/// </summary>
	bool GO;
	int owngenId;
	int count;
	
	protected override string sprites()
	{
		return @"
		WuJiangKa,	WuJiangKa,	Group;
		zhugongLabel,	zhugongLabel,Label;
		lianshengLabel,	lianshengLabel,Label;
		jiangliLabel1,	jiangliLabel1,Label;
		jiangliLabel2,	jiangliLabel2,Label;
		lingqushijianLabel,	lingqushijianLabel,Label;
		tiaozhancishuLabel,	tiaozhancishuLabel,Label;
		guanbi,		guanbi,		Button;
		zengjia,	zengjia,	Button;
		zhanbao,	zhanbao,	Button;
		shuaxin,	shuaxin,	Button;
		juntuan,	juntuan,	Button;
		List,		List,		List;
		lingqujiangli,lingqujiangli,Button;
		lingqushijian,	lingqushijian,	Label;
		";
	}

	protected override string resources()
	{
		return @"
		UIForJunJiYing,			UIPrefabs/UIForJunJiYing/UIForJunJiYing,		Panel;
		UIForQunYingHui,		UIPrefabs/UIForJunJiYing/UIForQunYingHui,		Panel;
		UIForJuntuanZhanbao,	UIPrefabs/UIForJunJiYing/UIForJuntuanZhanbao, Panel;
		UIForDianJiangTai,	UIPrefabs/UIForDianJiangTai,	Panel;
		UIJuntuanAddCount,	UIPrefabs/UIForJunJiYing/UIJuntuanAddCount,	Group;
		";
		}
	
	public override void Initialize ()
	{
		base.Initialize();
		gamelogic.SendMsg(new NetJunTuanZhengBa.GetCurStatus(this));
		InitButton();
		InitList();
		// The add-count group is loaded once and hidden by zero scale. OnZengjia shows it by
		// scaling it back to one instead of loading it again.
		Load("UIJuntuanAddCount");
		GetSprite<UIForJunTuanAddCount>("UIJuntuanAddCount").transform.localScale = Vector3.zero;
		// Replaces whatever listener GamePlayer held before.
		GamePlayer.Instance.DianJiangTaiChangeListener = this;
		}
	
	 public void DianJiangTaiChanged()
	{
		gamelogic.SendMsg(new NetJunTuanZhengBa.GetCurStatus(this));
		}
	 
	void InitList()
	{
		GetSprite<UIForJuntuanList>("List").SetParent(this);
		GetSprite<UIForJuntuanList>("List").Initialize();
		}
	
	public int SetCount()
	{
		return count;
		}
	
	void Update()
	{
		// remainTimeMainJT is an absolute deadline on the realtimeSinceStartup clock. Example:
		// deadline 500 at time 380.4 leaves 119.6 seconds, which is cast to 119 and shown as
		// 00:01:59.
		if(GO && GamePlayer.Instance.users.remainTimeMainJT - Time.realtimeSinceStartup <= 0)
		{
			GO = false;
		}
		if(GO)
		{
			GetSprite<SpriteText>("lingqushijian").Text = "领取奖励时间:";
			GetSprite<SpriteText>("lingqushijianLabel").transform.localScale = Vector3.one;
			GetSprite<SpriteText>("lingqushijianLabel").Text = FormatTime((int)(GamePlayer.Instance.users.remainTimeMainJT-Time.realtimeSinceStartup));
		}
		else
		{
			// Once GO is false, the prompt text changes and the countdown label is hidden by zero
			// scale rather than cleared.
			GetSprite<SpriteText>("lingqushijian").Text = "可以领取您的奖励啦!";
			GetSprite<SpriteText>("lingqushijianLabel").transform.localScale = Vector3.zero;
			}
		}
	
	void InitButton()
	{
		//关闭
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		GetSprite<UIButton>("zengjia").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("zengjia").methodToInvoke = "OnZengjia";
		GetSprite<UIButton>("zhanbao").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("zhanbao").methodToInvoke = "OnZhanbao";
		GetSprite<UIButton>("shuaxin").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("shuaxin").methodToInvoke = "OnShuaxin";
		GetSprite<UIButton>("juntuan").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("juntuan").methodToInvoke = "OnJuntuan";
		GetSprite<UIButton>("lingqujiangli").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("lingqujiangli").methodToInvoke = "OnLingqujiangli";
	}
	
	void OnZengjia()
	{
		// Scale is restored before Initialize, and SetParent follows, on the group preloaded in
		// Initialize.
		GetSprite<UIForJunTuanAddCount>("UIJuntuanAddCount").transform.localScale = Vector3.one;
		GetSprite<UIForJunTuanAddCount>("UIJuntuanAddCount").Initialize();
		GetSprite<UIForJunTuanAddCount>("UIJuntuanAddCount").SetParent(this);
		}
	
	void OnJuntuan()
	{
		Load("UIForDianJiangTai");
		GetSprite<UIForDianJiangTai>("UIForDianJiangTai").Initialize();
		GetSprite<UIForDianJiangTai>("UIForDianJiangTai").SetParent(this);
		}
	
	public int SetOwnGenID()
	{
		return owngenId;
		}

	void ReRush()
	{
		gamelogic.SendMsg(new NetJunTuanZhengBa.GetCurStatus(this));
		}
	
	void OnLingqujiangli()
	{
		gamelogic.SendMsg(new NetJunTuanZhengBa.GetGift(this));
		}
	
	/// <summary>
	/// isGet 1 means the gift was granted. The button is disabled and status is requested again, so
	/// the labels and countdown reflect the claim.
	/// </summary>
	public void RecvNetJunTuan_GetGift(NetJunTuanZhengBa.GetGift netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{
			if(netAnalysis.isGet == 1)
			{
				GMLog.CreatGMLog("获得士兵" + netAnalysis.sol_gift.ToString() + " 战功 " + netAnalysis.work_gift.ToString(),CLUILabel.Enum_NormalColor.Huang,0.2f);
				GetSprite<UIButton>("lingqujiangli").SetControlState(UIButton.CONTROL_STATE.DISABLED);
				ReRush();
				}
			else
			{
				GMLog.CreatGMLog("暂无领奖，领奖失败！",CLUILabel.Enum_NormalColor.Huang,0.2f);
				}
			}
		else
		{
			GMLog.CreatGMLog("系统错误！",CLUILabel.Enum_NormalColor.Huang,0.2f);
			}
		}

		
	void OnZhanbao()
	{
		Load("UIForJuntuanZhanbao");
		GetSprite<UIForJuntuanZhanbao>("UIForJuntuanZhanbao").Initialize();
		GetSprite<UIForJuntuanZhanbao>("UIForJuntuanZhanbao").SetParent(this);
		}
		
	/// <summary>
	/// Accepts the GetNum reply but does nothing with it, even on flag 1.
	/// </summary>
	public void RecvNetJunTuan_GetNum(NetJunTuanZhengBa.GetNum netAnalysis)
	{
		if(netAnalysis.flag ==1)
		{
			
			}
		}
	
	
	public void RecvNetJunTuan_GetCurStatus(NetJunTuanZhengBa.GetCurStatus netAnalysis)
	{
		// A null general fails like a bad flag, hiding both the reward and add buttons.
		if(netAnalysis.flag ==1 && netAnalysis.general != null)
		{
			net = netAnalysis;
			// The zengjia button shows only when no challenges remain.
			if(netAnalysis.remainCount == 0)
			{
				GetSprite<UIButton>("zengjia").transform.localScale = Vector3.one;}
			else
			{
				GetSprite<UIButton>("zengjia").transform.localScale = Vector3.zero;
			}
			net = netAnalysis;
			owngenId = netAnalysis.general.id;
			
			GetSprite<SpriteText>("tiaozhancishuLabel").Text = netAnalysis.remainCount.ToString();
			GetSprite<SpriteText>("lianshengLabel").Text = netAnalysis.winCount.ToString();
			GetSprite<SpriteText>("zhugongLabel").Text = netAnalysis.rank.ToString();
			GetSprite<SpriteText>("jiangliLabel1").Text = "获得士兵 "+netAnalysis.award_sol.ToString();
			GetSprite<SpriteText>("jiangliLabel2").Text = "获得战功"+netAnalysis.award_work.ToString();
			GetSprite<UIForJuntuanList>("List").SetList(netAnalysis);
			// isGet 1 starts the countdown and disables claiming, and 0 stops it and enables
			// claiming. Any other value leaves both as they were.
			if(netAnalysis.isGet == 1)
			{GO = true;
				GetSprite<UIButton>("lingqujiangli").SetControlState(UIButton.CONTROL_STATE.DISABLED);}
			if(netAnalysis.isGet == 0)
			{GO = false;
			GetSprite<UIButton>("lingqujiangli").SetControlState(UIButton.CONTROL_STATE.NORMAL);}
			// WuJiangKa is initialized again on every successful reply before it gets the new
			// general.
			GetSprite<UIWujiangxinxiJT>("WuJiangKa").Initialize();
			GetSprite<UIWujiangxinxiJT>("WuJiangKa").SetParent(this);
			GetSprite<UIWujiangxinxiJT>("WuJiangKa").SetWuJiangKa(netAnalysis.general);
		}
		else
		{
			GetSprite<UIButton>("lingqujiangli").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("zengjia").transform.localScale = Vector3.zero;
			GMLog.CreatGMLog("暂无记录!",CLUILabel.Enum_NormalColor.Huang,0.2f);
			}
		}
	
	//关闭
	void OnGuanBi()
	{
		CloseUIMainPanel();
	}
	
	/// <summary>
	/// PClose runs only when a UIMain-tagged object with UIMainForMyCountry exists. Otherwise
	/// pressing close does nothing.
	/// </summary>
	void CloseUIMainPanel()
	{
		GameObject obj = GameObject.FindWithTag("UIMain");
		if(obj != null)
		{
			UIMainForMyCountry uimain=obj.GetComponent<UIMainForMyCountry>();
			if(uimain!=null)
			{
				PClose();
			}
		}
	}
	
	void OnShuaxin()
	{
		gamelogic.SendMsg(new NetJunTuanZhengBa.GetCurStatus(this));
		}
	 
	/// <summary>
	/// Builds hh:mm:ss, padding each part below 10 with a zero. Example: 3725 gives 01:02:05, and
	/// hours above 99 print in full, so 360000 gives 100:00:00.
	/// </summary>
	string FormatTime(int time)
	{
		return
		(time / 3600 >= 10 ? (time/3600).ToString():"0"+(time/3600).ToString()) +
		":" + 
		(time % 3600 / 60 >= 10 ? (time % 3600 / 60).ToString() : "0" + (time % 3600 / 60).ToString()) + ":" + 
		(time % 60 >= 10 ? (time % 60).ToString() : "0" + (time % 60).ToString());
		}
	}
