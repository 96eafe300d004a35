/*
 * Drives the training-ground upgrade block. It fills the requirement labels from the server's
 * status reply, colours and enables the two requirement buttons, and switches ShengjiItem between
 * its normal and speed-up groups. Update polls GamePlayer.Instance.ground every frame: it counts
 * down while status is 1 and returns to the normal group when the deadline passes or status goes
 * back to 0. The training button hands off to the sibling XunLianGroup. The add-slot path loads a
 * confirm panel on the grandparent, checks gold, then sends AddTraining, whose reply updates gold
 * and the slot label.
 */
using UnityEngine;

public class NormalGroupForJiaoChang : CLUIGroup {
    /// <summary>
    /// Records what Update last displayed: 0 normal, 1 counting down, 2 countdown over while ground
    /// status is still 1. Update redraws the item only when this changes, except while counting,
    /// when the countdown text and speed-up group are refreshed every frame.
    /// </summary>
    private int curState = 0;                   //0表示正常 1表示加速中

	/// <summary>
	/// Gold cost for adding a training slot, taken from the last flag-1 status reply and 0 until
	/// one arrives. OnZengJia shows it in the confirm panel and OnConfirmForJiaoChangQueDing
	/// compares it with the player's gold.
	/// </summary>
	private int needGold;

	public NormalGroupForJiaoChang(){}

	protected override string sprites  (){
		return
		@"
		dengjipanding,			dengjipanding,			Button;
		tongbipanding,			tongbipanding,			Button;
		xunlian,				xunlian,				Button;
		label_dengjixuqiu,		label_dengjixuqiu,		Label;
		label_tongbixuqiu,		label_tongbixuqiu,		Label;
		label_weizhishuliang,	label_weizhishuliang,	Label;
		label_shengji,			label_shengji,			Label;
		Label_Guanfudengji,		Label_Guanfudengji,		Label;
		Label_Suoxutongbi,		Label_Suoxutongbi,		Label;
		ShengjiItem,			ShengjiItem,			Item;
		";
	}
	
	protected override string resources() { return string.Empty; } 
	
	public override void Initialize() {
		base.Initialize ();
        InitButton();
        // InitItem initializes and hides the item before this branch picks which of its groups to
        // show.
        InitItem();
        // Level 10 is treated as the cap: the upgrade item is hidden entirely instead of showing
        // either group.
        if (GamePlayer.Instance.ground.level != 10)
        {
            if (GamePlayer.Instance.ground.status == 1)
            {
                GetSprite<UIForShengjiItem>("ShengjiItem").ShowSprite("JiasushengjiGroup", true);
                curState = 1;
            }
            else
            {
                GetSprite<UIForShengjiItem>("ShengjiItem").ShowSprite("NormalGroup", true);
                curState = 0;
            }
        }
        else
        {
            GetSprite<UIForShengjiItem>("ShengjiItem").HideAllSprite();
        }
	}
	#region RecvNet
	public void RecvNetGround_GetCurStatus(NetGround.GetCurStatus netAnalysis) {

		// Only flag 1 replies change anything; any other flag leaves every label and button as it
		// was.
		if (netAnalysis.flag == 1)
		{
			GamePlayer.Instance.ground.cd_time = netAnalysis.cd_time;
			needGold = netAnalysis.gold;
			// The slot counts go to the sibling found through the parent, so the parent must
			// declare a sprite named XunLianGroup.
			uiParent.GetSprite<XunLianGroupForJiaoChang>("XunLianGroup").SetXunLianWeiLabel(netAnalysis.usecount,netAnalysis.count);

            if (GamePlayer.Instance.ground.level != 10)
            {
                ((CLUIItem)uiParent).ShowSprite("NormalGroup", true);
                GetSprite<SpriteText>("Label_Guanfudengji").Text = netAnalysis.needLevel.ToString();
                GetSprite<SpriteText>("Label_Suoxutongbi").Text = netAnalysis.needCoin.ToString();

                // SetInfo must run before SetButton, because it stores the coin and level
                // thresholds that UIForNormalGroup.InitButton compares against.
                GetSprite<UIForShengjiItem>("ShengjiItem").SetInfo(netAnalysis);
                GetSprite<UIForShengjiItem>("ShengjiItem").SetButton();
                // Each requirement label is Green when met and Hong otherwise. For example,
                // needLevel 5 with government level 4 gives Hong here and a disabled dengjipanding
                // button below.
                if (GamePlayer.Instance.government.level >= netAnalysis.needLevel)
                {
                    GetSprite<CLUILabel>("Label_Guanfudengji").NormalColor = CLUILabel.Enum_NormalColor.Green;
                }
                else
                {
                    GetSprite<CLUILabel>("Label_Guanfudengji").NormalColor = CLUILabel.Enum_NormalColor.Hong;
                }
                if (GamePlayer.Instance.users.coin_num >= netAnalysis.needCoin)
                {
                    GetSprite<CLUILabel>("Label_Suoxutongbi").NormalColor = CLUILabel.Enum_NormalColor.Green;
                }
                else
                {
                    GetSprite<CLUILabel>("Label_Suoxutongbi").NormalColor = CLUILabel.Enum_NormalColor.Hong;
                }

                GetSprite<UIButton>("dengjipanding").SetControlState(GamePlayer.Instance.government.level >= netAnalysis.needLevel ? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);

                GetSprite<UIButton>("tongbipanding").SetControlState(GamePlayer.Instance.users.coin_num >= netAnalysis.needCoin ? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);
            }
            else
            {
                ((CLUIItem)uiParent).ShowSprite("NormalGroup", true);
                // At the cap the coin texts are cleared and both requirement buttons are hidden by
                // scaling them to zero rather than being disabled.
                GetSprite<SpriteText>("Label_Guanfudengji").Text = "您当前已达到最高等级。";
                GetSprite<CLUILabel>("Label_Guanfudengji").NormalColor = CLUILabel.Enum_NormalColor.Cheng;
                GetSprite<SpriteText>("Label_Suoxutongbi").Text = string.Empty;
                GetSprite<SpriteText>("label_tongbixuqiu").Text = string.Empty;
                GetSprite<CLUIItem>("ShengjiItem").HideAllSprite();
                GetSprite<UIButton>("dengjipanding").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("tongbipanding").transform.localScale = Vector3.zero;
            }
            
            // curState is resynced to the stored status, so the next Update compares against the
            // state this reply implies.
            if (GamePlayer.Instance.ground.status == 0)
			{
				curState = 0;

			}
			else
			{
				curState = 1;
			}


		}
	}
	#endregion
	#region 按钮响应事件
	private void InitButton(){
		GetSprite<UIButton>("xunlian").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("xunlian").methodToInvoke = "OnXunLian";
	}
    #endregion
    #region Item响应事件
    private void InitItem()
    {
        GetSprite<CLUIItem>("ShengjiItem").SetParent(this);
        GetSprite<CLUIItem>("ShengjiItem").Initialize();
        GetSprite<CLUIItem>("ShengjiItem").HideAllSprite();
    }
    #endregion
    /// <summary>
    /// Runs every frame. Example: with status 1 and cd_time 500 at realtime 420.5, the label shows
    /// 00:01:19 and the speed-up group. Once realtime passes 501, curState moves from 1 to 2 and
    /// the normal group returns, even though status is still 1.
    /// </summary>
    private void Update(){
        if (GamePlayer.Instance.ground.status == 1)
        {
            if (GamePlayer.Instance.ground.cd_time + 1 >= Time.realtimeSinceStartup)
            {
                if (curState != 1)
                {
                    curState = 1;

                }
                GetSprite<SpriteText>("label_shengji").Text = "升级中："+FormatTime((int)(GamePlayer.Instance.ground.cd_time - Time.realtimeSinceStartup));
                GetSprite<UIForShengjiItem>("ShengjiItem").ShowSprite("JiasushengjiGroup", true);
            }
            else
            {
                if (curState == 1)
                {
                    curState = 2;
                    GetSprite<SpriteText>("label_shengji").Text = string.Empty;
                    GetSprite<UIForShengjiItem>("ShengjiItem").ShowSprite("NormalGroup",true);
                }
            }

        }
        else
        {
            // When status leaves 1, the item returns to the normal group and the grandparent's LV
            // label is rewritten from ground.level, so a level change made elsewhere is shown.
            if (curState != 0)
            {
                GetSprite<UIForShengjiItem>("ShengjiItem").ShowSprite("NormalGroup", true);
                uiParent.uiParent.GetSprite<SpriteText>("LV").Text = "Lv."+ GamePlayer.Instance.ground.level.ToString();
                curState = 0;
            }

        }
	}


	/// <summary>
	/// Formats whole seconds as HH:MM:SS and pads each part below 10 with a leading zero, so 3725
	/// gives 01:02:05. Hours do not wrap at 24: 90000 gives 25:00:00.
	/// </summary>
	private string FormatTime(int time){
		return (((time/3600)>=10)?(time/3600).ToString():("0"+(time/3600).ToString()))+":"
		+((((time%3600)/60)>=10)?((time%3600)/60).ToString():("0"+((time%3600)/60).ToString()))+":"
		+(((time%60)>=10)?((time%60)).ToString():("0"+(time%60).ToString()));
	}

	public void RecvNetGround_AddTraining(NetGround.AddTraining netAnalysis) {
		// On flag 1 the server's gold total replaces the local one, and both the slot label and
		// the main UI labels are refreshed. Any other flag only shows the not-enough-gold message.
		if (netAnalysis.flag == 1)
		{
            GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
			uiParent.GetSprite<XunLianGroupForJiaoChang>("XunLianGroup").SetXunLianWeiLabel(netAnalysis.usecount,netAnalysis.Pos_opend);
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
		}
		else
		{
			GMLog.CreatGMLog("您当前的元宝不足。",CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}
	private void OnXunLian(){
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        ((CLUIItem)uiParent).HideAllSprite();
		uiParent.GetSprite<XunLianGroupForJiaoChang>("XunLianGroup").SendXunLianMsg();
	}
	public void OnZengJia(){
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // The confirm panel is the quedingzengjia resource declared by UIForJiaoChang, reached as
        // uiParent.uiParent. It is loaded, initialized and given the gold cost, then told to call
        // OnConfirmForJiaoChangQueDing on this group by name.
        uiParent.uiParent.Load<ConfirmForJiaoChang>("quedingzengjia");
		uiParent.uiParent.GetSprite<ConfirmForJiaoChang>("quedingzengjia").Initialize();
		uiParent.uiParent.GetSprite<ConfirmForJiaoChang>("quedingzengjia").SetLabel(needGold);
        uiParent.uiParent.GetSprite<ConfirmForJiaoChang>("quedingzengjia").SetQueDingButton(this,"OnConfirmForJiaoChangQueDing");

	}

	private void QueDingZengJia(){
		((MainForMyCountry)this.gamelogic).SendMsg(new NetGround.AddTraining(this));
	}

	private void OnConfirmForJiaoChangQueDing(){
		// Gold is checked locally against needGold before anything is sent. Either way the confirm
		// panel is destroyed afterwards, so each add attempt loads a fresh one.
		if (GamePlayer.Instance.users.gold_num < needGold)
		{
			GMLog.CreatGMLog("元宝不足",CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
		else
		{
			QueDingZengJia();
		}
		Destroy(uiParent.uiParent.GetSprite<ConfirmForJiaoChang>("quedingzengjia").gameObject);
	}
	}
