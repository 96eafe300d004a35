/*
 * Runs the hotel's level-up panel. SendMsg requests the current requirements, and the reply shows
 * them, colors each indicator, and shows shengji or hides it depending on hotel.status. Pressing
 * shengji sends a level-up request, and its reply stores hotel.cd_time as a realtimeSinceStartup
 * deadline. jiasushengji first fetches a gold price and shows it in a Hotel_ErjitishiGroup prompt;
 * QuerenJiasushengji then sends the actual speed-up. Each successful reply updates the cached
 * player data and the scene's Hotel object, then closes the panel through the grandparent
 * UIForHotel.
 */
using System;
using UnityEngine;
using NetHotel;

// 宾馆升级选项
public class NormalGroupForHotel : CLUIGroup
{
	/// <summary>
	/// The second column is the path under this group. shijian sits inside the jiasushengji button,
	/// so scaling that button to zero also hides the countdown.
	/// </summary>
	protected override string sprites()
	{
		return
		@"
		shengji,				shengji,					Button;
		jiasushengji,			jiasushengji,				Button;
		tongbipanding,			tongbipanding,				Button;
		zhaomu,					zhaomu,						Button;
		dengjipanding,			dengjipanding,				Button;
		label_dengjixuqiu,		label_dengjixuqiu,			Label;
		label_tongbixuqiu,		label_tongbixuqiu,			Label;
		label_dengjipanding,	label_dengjipanding,		Label;
		label_tongbipanding,	label_tongbipanding,		Label;
		shijian,				jiasushengji/shijian,		Label;
		";
	}
	
	protected override string resources()
	{
		return
		@"
		Hotel_ErjitishiGroup,		UIPrefabs/UIForHotel/Hotel_ErjitishiGroup,		Group;
		";
	}

	public override void Initialize()
	{
		base.Initialize();
		InitButton();
	}
	
	private void InitButton()
	{
		GetSprite<UIButton>("zhaomu").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("zhaomu").methodToInvoke = "OnZhaoMu";
		GetSprite<UIButton>("shengji").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("shengji").methodToInvoke = "OnShengJi";
		GetSprite<UIButton>("jiasushengji").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("jiasushengji").methodToInvoke = "OnJiaSuShengJi";
	}
    private void Update()
    {      
            // The countdown text is rewritten every frame, whether or not a level-up is running.
            GetSprite<SpriteText>("shijian").Text = "冷却中：" + FormatTime((int)(GamePlayer.Instance.hotel.cd_time - Time.realtimeSinceStartup));           
    }

    // 发送当前状态
    public void SendMsg()
    {       
        gamelogic.SendMsg(new NetHotel.GetCurStatus(this));      
    }
	public void RecvNetHotel_GetCurStatus(NetHotel.GetCurStatus netAnalysis)
	{
		// A reply whose flag is not 1 leaves the panel unchanged. Showing Normal undoes OnZhaoMu
		// hiding the whole item, and the cast throws if the parent is not a CLUIItem.
		if(netAnalysis.flag==1)
		{  
			((CLUIItem)uiParent).ShowSprite("Normal",true);
			GetSprite<SpriteText>("label_dengjipanding").Text = netAnalysis.needLevel.ToString();			
			GetSprite<SpriteText>("label_tongbipanding").Text = netAnalysis.needCoin.ToString();

			// Requirements are compared with the cached government level and coin count; the
			// panding buttons only show met (enabled, green) or unmet (disabled, red).
			if (GamePlayer.Instance.government.level >= netAnalysis.needLevel)
            {
                GetSprite<UIButton>("dengjipanding").SetControlState(UIButton.CONTROL_STATE.NORMAL);
					GetSprite<CLUILabel>("label_dengjipanding").NormalColor = CLUILabel.Enum_NormalColor.Green;
			}
			else
            {									
                GetSprite<UIButton>("dengjipanding").SetControlState(UIButton.CONTROL_STATE.DISABLED);
				GetSprite<CLUILabel>("label_dengjipanding").NormalColor = CLUILabel.Enum_NormalColor.Hong;
			}
			if (GamePlayer.Instance.users.coin_num >= netAnalysis.needCoin)
			{
                GetSprite<UIButton>("tongbipanding").SetControlState(UIButton.CONTROL_STATE.NORMAL);
					GetSprite<CLUILabel>("label_tongbipanding").NormalColor = CLUILabel.Enum_NormalColor.Green;
			}
			else
            {                      
                GetSprite<UIButton>("tongbipanding").SetControlState(UIButton.CONTROL_STATE.DISABLED);
				GetSprite<CLUILabel>("label_tongbipanding").NormalColor = CLUILabel.Enum_NormalColor.Hong;
			}
            // Status 0 means idle: jiasushengji is hidden, and shengji is enabled only when both
            // requirements hold. Any other status hides shengji.
            if (GamePlayer.Instance.hotel.status == 0)
            {
                GetSprite<UIButton>("jiasushengji").transform.localScale = Vector3.zero;
                if (GamePlayer.Instance.users.coin_num >= netAnalysis.needCoin && GamePlayer.Instance.government.level >= netAnalysis.needLevel)
                {
                    GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.NORMAL);
                }
                else
                {
                    GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                }
            }
            else
            {
                GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
            }
			// Level 10 is treated as the top and overrides the branches above; for example, it
			// hides shengji even when status is 0 and both requirements hold.
			if (GamePlayer.Instance.hotel.level==10)
			{
				GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
				GetSprite<SpriteText>("label_dengjipanding").Text = "您当前官府已达到最高等级。";
				GetSprite<CLUILabel>("label_dengjipanding").NormalColor = CLUILabel.Enum_NormalColor.Cheng;
				GetSprite<UIButton>("tongbipanding").transform.localScale = Vector3.zero;
				GetSprite<UIButton>("dengjipanding").transform.localScale = Vector3.zero;
				GetSprite<SpriteText>("label_tongbixuqiu").Text = string.Empty;
				GetSprite<SpriteText>("label_tongbipanding").Text = string.Empty;
			}			
		}
	}
	public void RecvNetHotel_RaiseLevel(NetHotel.RaiseLevel netAnalysis)
	{
		if(netAnalysis.flag==1)
		{					
			// Status 1 makes the next status reply hide shengji, and cd_time becomes an absolute
			// deadline for the Update countdown.
			GamePlayer.Instance.hotel.status = 1;
			GamePlayer.Instance.hotel.cd_time = netAnalysis.remainTime + Time.realtimeSinceStartup;
            GameObject.Find("Hotel").GetComponent<Hotel>().curHotelState = 1;
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            // Needs an active object named Hotel and one tagged UIMain; closing goes through the
            // grandparent UIForHotel.
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			(uiParent.uiParent as UIForHotel).OnGuanBi();
        }
	}
	/// <summary>
	/// Only the noGold reason is reported; other failures are silent. reason must be non-null
	/// whenever flag is not 1, because Equals is called on it.
	/// </summary>
	public void NetHotel_SpeedRaiseUp(NetHotel.SpeedRaiseUp netAnalysis)
	{
		if(netAnalysis.flag==1)
		{
			GamePlayer.Instance.hotel.status = 0;
			GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
            GamePlayer.Instance.hotel.level = netAnalysis.curHotelLevel;
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			GetSprite<UIButton>("jiasushengji").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("shengji").transform.localScale = Vector3.one;
            GameObject.Find("Hotel").GetComponent<Hotel>().curHotelState = 0;
            ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(GameObject.Find("Hotel").GetComponent<Hotel>().shengjidonghua);
            (uiParent.uiParent as UIForHotel).OnGuanBi();
        }
		else if(netAnalysis.reason.Equals("noGold"))
		{
			GMLog.CreatGMLog("您当前元宝数不足。", CLUILabel.Enum_NormalColor.Huang, 0.2f);			
		}
	}
    //将秒转换为字符串 时分秒
    private string FormatTime(int time)
    {
        // Parts below 10 get a leading zero and hours are not wrapped; for example, 3725 seconds
        // gives 01:02:05.
        string hour = time / 3600 >= 10 ? (time / 3600).ToString() : "0" + (time / 3600).ToString();
        string minute = ((time % 3600) / 60) >= 10 ? ((time % 3600) / 60).ToString() : "0" + ((time % 3600) / 60).ToString();
        string second = (time % 60) >= 10 ? (time % 60).ToString() : "0" + (time % 60).ToString();

        return hour + ":" + minute + ":" + second;
    }
	private void OnZhaoMu()
	{
        ((CLUIItem)uiParent).HideAllSprite();	
		// HideAllSprite on the parent item hides this Normal group too; then the sibling ZhaoMu
		// group sends its own request.
		uiParent.GetSprite<ZhaoMuGroupForHotel>("ZhaoMu").SendZhaoMuMsg();			
	}	
	private void OnShengJi()
	{
		// status and cd_time change only in RecvNetHotel_RaiseLevel, and only on success.
		gamelogic.SendMsg(new NetHotel.RaiseLevel(this));						
	}	
	private void OnJiaSuShengJi()
	{		
        // Only asks for the price; nothing is spent until QuerenJiasushengji.
        gamelogic.SendMsg(new NetHotel.speedRaiseClick(this));		
	}
    public void RecvNetHotel_Jiasushengji(NetHotel.speedRaiseClick netAnaysis)
    {       
        if (netAnaysis.flag == 1)
        {                   
            // The price goes into the loaded prompt's DIY text label and its second label is
            // cleared; a reply whose flag is not 1 shows nothing.
            Load("Hotel_ErjitishiGroup");                 
            GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").Initialize();
            string test = "您是否确定花费,6#" + netAnaysis.needGold.ToString() + ",2#元宝进行加速升级？,6";
            GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").GetSprite<CLUILabel>("tishixinxi_Label").GetComponent<LabelGroupForDIYText>().ShowTextString(test, 36);
            GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").GetSprite<SpriteText>("tishixinxi1_Label").Text = string.Empty;
            GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").SetCase(1);                      
        }
    }
    public void QuerenJiasushengji()
    {        
        // NetHotel_SpeedRaiseUp reads curGold and curHotelLevel from this same message type.
        gamelogic.SendMsg(new NetHotel.SpeedRaiseUp(this));
    }
}
