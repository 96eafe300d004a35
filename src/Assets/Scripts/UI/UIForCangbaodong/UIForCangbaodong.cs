/*
 * Drives a panel that shows dig counts, a cooldown countdown and the player's gold, and turns its
 * button clicks into NetCangbaodong messages whose replies come back through the public
 * RecvNetCangbaodong_ methods. Initialize binds the buttons and asks for the current status. The
 * status reply stores the cooldown end in GamePlayer.Instance.cangbaodong.next_time and the free
 * count in nCount, and Update renders both every frame. Each successful dig reply opens a child
 * group, copies gold into GamePlayer.Instance.users, refreshes the main UI and, in most cases,
 * requests status again so the labels catch up with the server.
 */
using UnityEngine;

public class UIForCangbaodong : CLUIPanel1
{
	/// <summary>
	/// The first name of each entry is the string passed to GetSprite further down, so renaming an
	/// entry here means renaming every matching string in this class.
	/// </summary>
	protected override string sprites()
	{
		return
			@"
		Cangbaodong_Label_Zoucishu,			Cangbaodong_Label_Zoucishu,			Label;
		Cangbaodong_Label_ZuoShengyu,		Cangbaodong_Label_ZuoShengyu,		Label;
		Cangbaodong_Label_Youshengyu,		Cangbaodong_Label_Youshengyu,		Label;
		Cangbaodong_Label_Yuanbaoshengyu,	Cangbaodong_Label_Yuanbaoshengyu,	Label;
		CangbaodongBtnMianfei,				CangbaodongBtnMianfei,				Button;
		CangbaodongBtn10Yuanbao,			CangbaodongBtn10Yuanbao,			Button;
		CangbaodongBtnTanxian,				CangbaodongBtnTanxian,				Button;
		guanbi,								guanbi,								Button;
		
		";
	}
	/// <summary>
	/// Load and GetSprite below use the first names YuanbaojiasuGroup, UIForWabao and
	/// WabaotishiGroup; UIForTanxian is loaded through uiParent instead of this panel.
	/// </summary>
	protected override string resources()
	{
		return
			@"
		WabaotishiGroup,		UIPrefabs/UIForCangbaodong/WabaotishiGroup,		Group;
		YuanbaojiasuGroup		UIPrefabs/UIForCangbaodong/YuanbaojiasuGroup	Group;
		UIForWabao				UIPrefabs/UIForCangbaodong/UIForWabao,			Group;
		UIForTanxian			UIPrefabs/UIForCangbaodong/UIForTanxian/UIForTanxian,	Panel;
		";
	}
	
	/// <summary>
	/// 1 while the count label may still show the countdown; Update clears it after writing nCount
	/// once, so the label is not rewritten every frame.
	/// </summary>
	protected int nFlag;
	/// <summary>
	/// Free digs left as last reported by the server, lowered locally after a successful free dig;
	/// the speed-up paths refuse while it is 0.
	/// </summary>
	protected int nCount;
	
	public override void Initialize()
	{
		base.Initialize();
		InitButton();
		// The reply arrives later in RecvNetCangbaodong_GetCurStatus, which fills the labels and
		// sets nCount.
		gamelogic.SendMsg(new NetCangbaodong.GetCurStatus(this));
	}


	private void Start()
	{
		// A deadline kept from an earlier opening of the panel may still lie ahead; setting nFlag
		// makes Update restore the count label once it passes, even before the status reply
		// arrives.
		if (GamePlayer.Instance.cangbaodong.next_time > Time.realtimeSinceStartup)
		{
			nFlag = 1;
		}
	}

	private void InitButton()
	{
		GetSprite<UIButton>("CangbaodongBtnMianfei").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("CangbaodongBtnMianfei").methodToInvoke = "OnCangbaodongBtnMianfei";

		GetSprite<UIButton>("CangbaodongBtn10Yuanbao").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("CangbaodongBtn10Yuanbao").methodToInvoke = "OnCangbaodongBtn10Yuanbao";

		GetSprite<UIButton>("CangbaodongBtnTanxian").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("CangbaodongBtnTanxian").methodToInvoke = "OnCangbaodongBtnTanxian";

		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "Onguanbi";
	}

	public void RecvNetCangbaodong_GetCurStatus(NetCangbaodong.GetCurStatus netAnaysis)
	{
		if (netAnaysis.remainTime > 0)
		{
			// The relative remainTime becomes an absolute realtimeSinceStartup deadline:
			// remainTime 90 at realtime 1000 gives next_time 1090, and Update counts down from
			// there.
			GamePlayer.Instance.cangbaodong.next_time = netAnaysis.remainTime + Time.realtimeSinceStartup;

			nFlag = 1;
		}
		else
		{
			// With no cooldown the count is written directly and nFlag cleared, since Update has
			// nothing to switch back.
			GetSprite<SpriteText>("Cangbaodong_Label_Zoucishu").Text = "今日剩余次数：";
			GetSprite<SpriteText>("Cangbaodong_Label_ZuoShengyu").Text = netAnaysis.freeDigLeft.ToString();
			nFlag = 0;
		}

		GetSprite<SpriteText>("Cangbaodong_Label_Youshengyu").Text = netAnaysis.digLeft.ToString();
		GetSprite<SpriteText>("Cangbaodong_Label_Yuanbaoshengyu").Text = netAnaysis.gold_num.ToString();

		// Shared gold and coin values are overwritten from the reply, and the main UI found by the
		// UIMain tag redraws its labels from them.
		GamePlayer.Instance.users.gold_num = netAnaysis.gold_num;
		GamePlayer.Instance.users.coin_num = netAnaysis.curCoin;
		GameObject.FindWithTag ("UIMain").GetComponent<UIMainForMyCountry> ().SetLabel ();

		// Taken in both branches, so nCount always matches the latest status even while the
		// countdown is on screen.
		nCount = netAnaysis.freeDigLeft;
	}

	/// <summary>
	/// The deadline decides the request: once it has passed a free dig is sent, while it still lies
	/// ahead the speed-up request is sent instead.
	/// </summary>
	private void OnCangbaodongBtnMianfei()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		if (GamePlayer.Instance.cangbaodong.next_time <= Time.realtimeSinceStartup)
		{
			gamelogic.SendMsg(new NetCangbaodong.free_dig_press(this));
		}

		if (GamePlayer.Instance.cangbaodong.next_time > Time.realtimeSinceStartup)
		{
			gamelogic.SendMsg(new NetCangbaodong.free_dig_speed(this));
		}
	}

	public void RecvNetCangbaodong_ShifouYuanbaojiasu(NetCangbaodong.free_dig_speed netAnaysis)
	{
		// Reason 1000 gets the same message as reason 1000 in RecvNetCangbaodong_Btn10Yuanbao;
		// otherwise the speed-up confirmation group opens only while nCount is non-zero, and the
		// limit message is shown when it is 0.
		if (netAnaysis.reason == 1000)
		{
			GMLog.CreatGMLog("您的元宝数不足.", CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
		else if(nCount != 0)
		{
			Load("YuanbaojiasuGroup");
			GetSprite<UIForYuanbaojiasuGroup>("YuanbaojiasuGroup").Initialize();
		}
		else
		{
			GMLog.CreatGMLog("您今日挖宝数已达到上限.", CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}

	public void Yuanbaodjiasu()
	{
		// The same nCount guard as in the speed-up reply, checked again at the moment of
		// confirming.
		if (nCount != 0)
		{
			gamelogic.SendMsg(new NetCangbaodong.updateDataHole_succeed(this));
		}
		else
		{
			GMLog.CreatGMLog("您今日挖宝数已达到上限.", CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}

	public void RecvNetCangbaodong_Yuanbaojiasu(NetCangbaodong.updateDataHole_succeed netAnaysis)
	{
		// Setting next_time to 0 ends the cooldown at once: Update's next_time + 1 test fails from
		// the next frame, and if nFlag is 1 the label switches back to nCount.
		GamePlayer.Instance.cangbaodong.next_time = 0;
		GamePlayer.Instance.users.gold_num = netAnaysis.currgold;
		GameObject.FindWithTag ("UIMain").GetComponent<UIMainForMyCountry> ().SetLabel ();
		GetSprite<SpriteText>("Cangbaodong_Label_Yuanbaoshengyu").Text = netAnaysis.currgold.ToString();
	}

	public void RecvNetCangbaodong_BtnMianfei(NetCangbaodong.free_dig_press netAnaysis)
	{
		// Flag 1 opens the dig result group with the reply data and lowers nCount by one; nFlag 1
		// lets Update put the count back once any new countdown ends. Status is requested in both
		// branches so next_time and the labels come from the server.
		if (netAnaysis.flag == 1)
		{
			Load("UIForWabao");
			GetSprite<UIForWabao>("UIForWabao").Initialize();
			GetSprite<UIForWabao>("UIForWabao").CreateWabao(netAnaysis);

			nCount--;
			nFlag = 1;
		}
		else
		{
			GMLog.CreatGMLog("您今日挖宝数已达到上限.", CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
		gamelogic.SendMsg(new NetCangbaodong.GetCurStatus(this));
	}
	private void OnCangbaodongBtn10Yuanbao()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		gamelogic.SendMsg (new NetCangbaodong.digbygold_press (this));
	}
	public void RecvNetCangbaodong_Btn10Yuanbao(NetCangbaodong.digbygold_press netAnaysis)
	{
		// The confirmation group opens only when the reply also reports at least 10 gold and digs
		// left; a flag 1 reply failing that check does nothing. Flag 0 with reason 2 or 1000 shows
		// a message, and any other flag or reason is ignored.
		if (netAnaysis.flag == 1)
		{
			if (netAnaysis.currGold >= 10 && netAnaysis.digLeft > 0)
			{
				Load("WabaotishiGroup");
				GetSprite<UIForWabaotishiGroup>("WabaotishiGroup").Initialize();
				gamelogic.SendMsg (new NetCangbaodong.GetCurStatus (this));
			}
		}
		else if(netAnaysis.flag == 0 && netAnaysis.reason == 2)
		{
			GMLog.CreatGMLog("您今日挖宝数已达到上限.", CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
		else if(netAnaysis.flag == 0 && netAnaysis.reason == 1000)
		{
			GMLog.CreatGMLog("您的元宝数不足.", CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}
	/// <summary>
	/// Second step of the gold dig: sends the confirm request whose reply is handled by
	/// RecvNetCangbaodong_QueDingWaBao.
	/// </summary>
	public void QueDingWaBao()
	{
		gamelogic.SendMsg (new NetCangbaodong.dlgbygold_ok (this));
	}
	public void RecvNetCangbaodong_QueDingWaBao(NetCangbaodong.dlgbygold_ok netAnaysis)
	{
		// Only flag 1 is handled; any other reply leaves the panel, gold and labels unchanged.
		if (netAnaysis.flag == 1)
		{
			Load ("UIForWabao");
			GetSprite<UIForWabao> ("UIForWabao").Initialize ();
			GetSprite<UIForWabao> ("UIForWabao").CreateYuanbaoWabao (netAnaysis);

			GamePlayer.Instance.users.gold_num = netAnaysis.currGold;
			GameObject.FindWithTag ("UIMain").GetComponent<UIMainForMyCountry> ().SetLabel ();
			gamelogic.SendMsg (new NetCangbaodong.GetCurStatus (this));
		}
	}

	private string FormatTime(int time) 
	{
		// Splits a count of seconds into zero-padded hours, minutes and seconds: 3725 gives
		// 01:02:05. Hours are not wrapped at 24, so 90000 gives 25:00:00.
		int hour = time / 3600;

		string hours = (hour >= 10 ? hour.ToString() : "0" + hour.ToString() );
		
		int minute= (time % 3600) / 60;
		
		string minutes = (minute >= 10 ? minute.ToString() : "0" + minute.ToString() );
		
		int second = time % 60;
		string seconds = (second >= 10 ? second.ToString() : "0" + second.ToString() );
		
		string temp = hours + ":" + minutes + ":"  + seconds;
		return temp;
	}
	private void OnCangbaodongBtnTanxian()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		gamelogic.SendMsg (new NetCangbaodong.explore (this));
	}
	public void RecvNetCangbaodong_CangbaodongBtnTanxian(NetCangbaodong.explore netAnaysis)
	{
		// The level check uses needLevel from the reply. When it passes, the explore panel is
		// loaded into uiParent, which must be a UIMainForMyCountry or the cast throws.
		if (netAnaysis.curLevel < netAnaysis.needLevel)
		{
			GMLog.CreatGMLog (" 探宝功能25级开启.", CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
		else 
		{
			((UIMainForMyCountry)uiParent).Load ("UIForTanxian");
			((UIMainForMyCountry)uiParent).GetSprite<UIForTanxian> ("UIForTanxian").Initialize ();
		}
	}
	


	/// <summary>
	/// 关闭界面事件
	/// </summary>
	private void Onguanbi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		PClose();
	}

	private void Update()
	{
		// The + 1 keeps the countdown on screen for one extra second past the deadline; the
		// difference then lies between -1 and 0, and the int cast truncates it to 0, so 00:00:00
		// is shown rather than a negative time.
		if (GamePlayer.Instance.cangbaodong.next_time + 1 > Time.realtimeSinceStartup)
		{
			GetSprite<SpriteText>("Cangbaodong_Label_Zoucishu").Text = "距下次挖宝：";
			GetSprite<SpriteText>("Cangbaodong_Label_ZuoShengyu").Text = FormatTime((int)(GamePlayer.Instance.cangbaodong.next_time - Time.realtimeSinceStartup));
		}
		else if (nFlag == 1)
		{
			GetSprite<SpriteText>("Cangbaodong_Label_Zoucishu").Text = "今日剩余次数：";
			GetSprite<SpriteText>("Cangbaodong_Label_ZuoShengyu").Text = nCount.ToString();
			// Clearing nFlag makes this branch run once per countdown instead of every frame.
			nFlag = 0;
		}
	}
}
