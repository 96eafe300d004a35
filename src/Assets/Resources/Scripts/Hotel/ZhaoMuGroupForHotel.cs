/*
 * Runs the hotel recruit screen. Its buttons send refresh, gold-refresh and slot requests, and its
 * Recv methods apply the replies to the player's totals, the labels and the card list.
 * SendZhaoMuMsg asks for the current offer. RecvNetHotel_GetAddKind then switches the parent to
 * this screen, starts the refresh countdown and hands the reply to ZhaoMuListForHotel. Gold
 * refresh and slot opening first open a UIForHotel_ErjitishiGroup popup, whose Yes calls back
 * QuerenYuanbaoshuaxin or QuerenKaiqiwujiangwei.
 */
using System.Collections.Generic;
using UnityEngine;
using NetHotel;


///<summary>
///招募界面
/// </summary>
public class ZhaoMuGroupForHotel :CLUIGroup
{
	/// <summary>
	/// The slot limit from the last GetAddKind or IncreaseGeneralMax reply. It is 0 until a reply
	/// arrives, and slot requests are blocked only while it equals 10.
	/// </summary>
	int m_nMaxGenalNum;
	private LabelGroupForDIYText diyText;
	/// <summary>
	/// Seconds left on the refresh countdown, set from the reply and counted down by Update.
	/// </summary>
	private float leftTime;
	
	protected override string sprites()
	{
		return @"
		guanbi,					guanbi,					Button;
		shuaxin,				shuaxin,				Button;
		yuanbaoshuaxin,			yuanbaoshuaxin,			Button;
		zengjia,				zengjia,				Button;
		ScrollList,				ScrollList,				List;
		shuaxinshijian,			shuaxinshijian,			Label;
		shuliang_tongbi,		shuliang_tongbi,		Label;
		shuliang_wujiang,		shuliang_wujiang,		Label;
		shuliang_yuanbao,		shuliang_yuanbao,		Label;
		Label_Yuanbaoshuaxin,	Label_Yuanbaoshuaxin,	Label;	
		";
	}

	protected override string resources()
	{
		return @"
		Hotel_ErjitishiGroup,		UIPrefabs/UIForHotel/Hotel_ErjitishiGroup,		Group;
		LieZhuan,	UIPrefabs/UIForWuJiangXinXi/UIForWuJiangLieZhuan,	Panel;
		";
	}
	public override void Initialize()
	{
		base.Initialize();
		// The first LabelGroupForDIYText on this object or its children; it shows the refresh
		// cost.
		diyText = GetComponentInChildren<LabelGroupForDIYText>();
		InitButton();
		InitList();
	}
	
	///<summary>
	///函数功能： 初始化按钮
	///</summary>
	void InitButton()
	{
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		GetSprite<UIButton>("shuaxin").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("shuaxin").methodToInvoke = "OnShuaXin";
		GetSprite<UIButton>("yuanbaoshuaxin").scriptWithMethodToInvoke =  this;
		GetSprite<UIButton>("yuanbaoshuaxin").methodToInvoke = "OnYuanBaoShuaXin";
		GetSprite<UIButton>("zengjia").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("zengjia").methodToInvoke = "OnZengJia";
	}
	
	///<summary>
	///函数功能： 初始化list
	///</summary>
	void InitList()
		
	{
		GetSprite<CLUIList>("ScrollList").SetParent(this);
		GetSprite<CLUIList>("ScrollList").Initialize();
	}
	
	
	
	
	///<summary>
	///发送获取招募信息的请求
	/// </summary>
	public void SendZhaoMuMsg()
	{
		((MainForMyCountry)gamelogic).SendMsg(new NetHotel.GetAddKind(this));
	}
	///<summary>
	///接收招募界面的信息
	///</summary>
	public void RecvNetHotel_GetAddKind(NetHotel.Kind netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
			GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			((CLUIItem)uiParent).ShowSprite("ZhaoMu", true);
			leftTime = netAnalysis.leftTime;
			GetSprite<SpriteText>("shuliang_tongbi").Text = GamePlayer.Instance.users.coin_num.ToString();
			// The refresh cost from the reply is spliced into the formatted text at size 32. The
			// gold-refresh label gets a fixed 20, the same 20 used in the gold-refresh prompt.
			diyText.ShowTextString(netAnalysis.FreshNeedCoin.ToString()+",7,2",32);
			string str = "20,7,2";
			GetSprite<CLUILabel>("Label_Yuanbaoshuaxin").GetComponent<LabelGroupForDIYText>().ShowTextString(str, 32);
            GetSprite<SpriteText>("shuliang_wujiang").Text = "武将数量："+netAnalysis.curGeneralNum.ToString()+"/"+netAnalysis.maxGeneralNum.ToString();
            GetSprite<SpriteText>("shuliang_yuanbao").Text = GamePlayer.Instance.users.gold_num.ToString();
            GetSprite<ZhaoMuListForHotel>("ScrollList").SetList(netAnalysis);
            m_nMaxGenalNum = netAnalysis.maxGeneralNum;
		}
		else
		{
			// Only reasons 2 and 1 show a message; any other failure reason is silent.
			if (netAnalysis.reason.Equals("2"))
			{
				GMLog.CreatGMLog("您当前的元宝数不足",CLUILabel.Enum_NormalColor.Huang,0.2f);
			}
			else if(netAnalysis.reason.Equals("1"))
			{
				GMLog.CreatGMLog("您当前的铜币数不足。",CLUILabel.Enum_NormalColor.Huang,0.2f);
			}
		}
	}
	
	void Update()
	{
		// Each frame shows the whole seconds left and then subtracts the frame time. Once leftTime
		// is 0 or below, the label keeps the last text it was given.
		if(leftTime >0)
		{
			GetSprite<SpriteText>("shuaxinshijian").Text = FormatTime((int)leftTime);
			leftTime -= Time.deltaTime;
		}
	}
	/// <summary>
	/// Formats seconds as hh:mm:ss, padding each part below 10 with a zero. For example, 3725 gives
	/// 01:02:05. Hours are not capped, so 360000 gives 100:00:00.
	/// </summary>
	string FormatTime(int time)
	{
		return (time/3600 >= 10 ? (time/3600).ToString() : "0"+(time/3600).ToString())+":"+
			   (time%3600/60 >= 10? (time%3600/60).ToString() : "0"+(time%3600/60).ToString())+":"+
			   (time%60 >=10 ? (time%60).ToString() : "0"+(time%60).ToString());
	}
	public void RecvNetHotel_IncreaseGeneralMax(NetHotel.IncreaseGeneralMax netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			// Only the gold total and the slot counters come from this reply; coin values are left
			// as they were.
			GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
			GetSprite<SpriteText>("shuliang_wujiang").Text = "武将数量："+netAnalysis.curGeneralNum.ToString()+"/"+netAnalysis.maxGeneralNum.ToString();
			GetSprite<SpriteText>("shuliang_yuanbao").Text = GamePlayer.Instance.users.gold_num.ToString();
			m_nMaxGenalNum = netAnalysis.maxGeneralNum;
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
		}
		else
		{
			// Here reason is compared as a number, unlike the string codes in the other replies,
			// and only 2 shows a message.
			if (netAnalysis.reason == 2)
			{
				GMLog.CreatGMLog("您当前的元宝数不足。",CLUILabel.Enum_NormalColor.Huang,0.2f);
			}
		}
	}
	///<summary>
	///功能：关闭按钮对应的功能
	///</summary>
	void OnGuanBi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		((HotelItemForHotel)uiParent).ShowSprite("Normal", true);
	}
	///<summary>
	///功能：刷新按钮对应的功能
	///</summary>
	void OnShuaXin()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		((MainForMyCountry)gamelogic).SendMsg(new NetHotel.FreshCoin(this));
	}
	///<summary>
	///功能：元宝刷新按钮对应的功能
	///</summary>
	void OnYuanBaoShuaXin()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		// The popup is only a prompt; the Fresh20Gold request goes out from QuerenYuanbaoshuaxin
		// when its Yes is pressed under case 2.
		Load("Hotel_ErjitishiGroup");
		GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").Initialize();
		string tishi = "您是否确定花费,6#20,2#元宝进行刷新？,6";
		GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").GetSprite<CLUILabel>("tishixinxi_Label").GetComponent<LabelGroupForDIYText>().ShowTextString(tishi,36);
		GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").GetSprite<SpriteText>("tishixinxi1_Label").Text = string.Empty;
		GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").SetCase(2);
	}
	///确认元宝刷新
	public void QuerenYuanbaoshuaxin()
	{
		((MainForMyCountry)gamelogic).SendMsg(new NetHotel.Fresh20Gold(this));
	}
	///<summary>
	///增加按钮对应的功能
	///</summary>
	void OnZengJia()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		// While the limit equals 10, no request is sent. Any other value, including 0 before the
		// first reply, sends addPlaceClick.
		if (m_nMaxGenalNum != 10)
		{
			gamelogic.SendMsg(new NetHotel.addPlaceClick(this));
		}else
		{
			GMLog.CreatGMLog("您的武将位已达到最高上限。",CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}
	///<summary>
	///对应接收的方法
	///功能：确认需要的元宝数量
	///</summary>
	public void  RecvNetHotel_ZengJia(NetHotel.addPlaceClick netAnalysis)
	{
		// Only a successful reply opens the prompt with the needed gold; a failed reply does
		// nothing.
		if (netAnalysis.flag == 1)
		{
			Load("Hotel_ErjitishiGroup");
			GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").Initialize();
			string tishi = "您是否确定花费,6#"+netAnalysis.needGold.ToString()+",2#元宝开启武将位？,6";
			GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").GetSprite<CLUILabel>("tishixinxi_Label").GetComponent<LabelGroupForDIYText>().ShowTextString(tishi,36);
			GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").GetSprite<SpriteText>("tishixinxi1_Label").Text = string.Empty;
			GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").SetCase(3);
		}
	}
	public void QuerenKaiqiwujiangwei()
	{
		// The limit check from OnZengJia is repeated here because this method is also reached from
		// the card's RecvNetHotel_Wujiangweiman popup, which does not check it.
		if (m_nMaxGenalNum !=10)
		{
			((MainForMyCountry)gamelogic).SendMsg(new NetHotel.IncreaseGeneralMax(this));
		}else
		{
			GMLog.CreatGMLog("您的武将位已达到最高上限。",CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}
}
