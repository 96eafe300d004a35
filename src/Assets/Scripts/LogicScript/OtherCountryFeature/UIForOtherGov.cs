/*
 * Confirmation panel for acting on the government of GamePlayer.Instance.other. SetInfo or
 * SetGMInfo picks the prompt text and the one visible action button, and SetButton enables zhencha
 * only when government_Protect_status is nonzero. An action button opens the UIForWuJiang picker,
 * records the action in m_nFightState and routes the picker's chuzheng button back to OnChuZheng.
 * OnChuZheng either asks for confirmation through UIForOtherSure_Group kind 5, whose confirm calls
 * OnFight here, or calls OnFight directly. OnFight sends a rescue or battleStart request, and the
 * replies may load the Battle scene and refresh the government view.
 */
using UnityEngine;

public class UIForOtherGov : CLUIGroup
{
    /// <summary>
    /// Set to one of the en constants below by OnJieJiu, OnZhanLing or OnTiaoZhan and read by
    /// OnFight; while it is still 0 no button has been pressed and OnFight sends nothing.
    /// </summary>
    private int m_nFightState = 0;//出征状态 1解救 2战领 3挑战
    private const int enJieJiu = 1;
    private const int enZhanLing = 2;
    private const int enTiaoZhan = 3;
    /// <summary>
    /// Mode given to SetInfo; OnFight forwards it in the occupy request, and
    /// RevcNetOther_battleStart branches on 0 versus 1 to decide whether to close this panel or
    /// enter battle.
    /// </summary>
    private int m_nGovState = 0;//官府状态

	public UIForOtherGov()
    {

    }

    protected override string sprites()
    {
                                                   return @"
		guanbi,				guanbi,					Button;
		quxiao,				quxiao,					Button;
		tiaozhan,			tiaozhan,				Button;
		zhanling,			zhanling,				Button;
		zhencha,			zhencha,				Button;
		jiejiu,				jiejiu,					Button;
		drs_Label,			drs_Label,				Label;
		";
    }

    protected override string resources()
    {
        return @"
		UIForWuJiang,				UIPrefabs/UIForWuJiang,				Panel;
		UIForWuJiangXinXi,			UIPrefabs/UIForWuJiangXinXi,		Panel;
		UIForOtherSure_Group,				UIPrefabs/UIForOtherCountry/UIForOtherSure_Group,			Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        // SetButton is private and only called here, so the zhencha state reflects
        // government_Protect_status as it was when the panel opened.
        SetButton();
    }

    /// <summary>
    /// 按钮初始化
    /// </summary>
    private void InitButton()
    {
        // The button invokes its handler by name on scriptWithMethodToInvoke, so each string must
        // match a method of this class exactly; renaming a handler breaks its button.
        this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        this.GetSprite<UIButton>("quxiao").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("quxiao").methodToInvoke = "OnQuXiao";

        this.GetSprite<UIButton>("tiaozhan").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("tiaozhan").methodToInvoke = "OnTiaoZhan";

        this.GetSprite<UIButton>("zhencha").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("zhencha").methodToInvoke = "OnZhenCha";

        this.GetSprite<UIButton>("jiejiu").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("jiejiu").methodToInvoke = "OnJieJiu";

        this.GetSprite<UIButton>("zhanling").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("zhanling").methodToInvoke = "OnZhanLing";
    }

    /// <summary>
    /// 设置状态
    /// </summary>
    /// <param name="nState">0占领 1挑战 2解救</param>
    public void SetInfo(int nState, string strName)
    {
        // Stored for OnFight and the battleStart reply, which both read it after the player has
        // chosen a general.
        m_nGovState = nState;

        // A state outside 0 to 2 changes nothing, leaving the label and button scales as they
        // were.
        switch(nState)
        {
            case 0://占领
                this.GetSprite<CLUILabel>("drs_Label").Text = "你确定要占领" + strName + "的领地,占领后可得到一定量的铜币";
                // Buttons are hidden by scaling to zero rather than deactivating; states 0 and 1
                // both leave only zhanling visible.
                this.GetSprite<UIButton>("zhanling").transform.localScale = Vector3.one;
                this.GetSprite<UIButton>("jiejiu").transform.localScale = Vector3.zero;
                this.GetSprite<UIButton>("tiaozhan").transform.localScale = Vector3.zero;
                break;
            case 1://挑战
                this.GetSprite<CLUILabel>("drs_Label").Text = "你确定要占领" + strName + "的领地,占领后可得到一定量的铜币";
                this.GetSprite<UIButton>("zhanling").transform.localScale = Vector3.one;
                this.GetSprite<UIButton>("jiejiu").transform.localScale = Vector3.zero;
                this.GetSprite<UIButton>("tiaozhan").transform.localScale = Vector3.zero;
                break;
            case 2://解救
                this.GetSprite<CLUILabel>("drs_Label").Text = "是否要解救" + strName + "的领地";
                this.GetSprite<UIButton>("jiejiu").transform.localScale = Vector3.one;
                this.GetSprite<UIButton>("zhanling").transform.localScale = Vector3.zero;
                this.GetSprite<UIButton>("tiaozhan").transform.localScale = Vector3.zero;
                break;
        }
    }

    public void SetGMInfo()
    {
        // Only tiaozhan is shown and m_nGovState is left untouched; the challenge path later sends
        // battleStart with a fixed mode 1.
        this.GetSprite<CLUILabel>("drs_Label").Text = "你确定要挑战GM吗?";
        this.GetSprite<UIButton>("tiaozhan").transform.localScale = Vector3.one;
        this.GetSprite<UIButton>("zhanling").transform.localScale = Vector3.zero;
        this.GetSprite<UIButton>("jiejiu").transform.localScale = Vector3.zero;
    }

    /// <summary>
    /// 关闭自身
    /// </summary>
    void OnGuanBi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_call_off");
        Destroy(gameObject);

    }

    void OnQuXiao()
    {
        OnGuanBi();
        AudioManager_SoundEffect.Instance.OnPlay("Button_call_off");
    }

    /// <summary>
    /// 武将链接
    /// </summary>
    void OnJieJiu()
    {
        // All three action buttons open the same general picker and route its chuzheng button to
        // OnChuZheng; only the value stored in m_nFightState differs.
        Load("UIForWuJiang");
        this.GetSprite<UIForWuJiang>("UIForWuJiang").Initialize();
        this.GetSprite<UIForWuJiang>("UIForWuJiang").SetWuJiangKaButton("chuzheng", this, "OnChuZheng");
        // Must be set before the player confirms in the picker, because OnFight reads it at that
        // moment.
        m_nFightState = enJieJiu;
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
    }

    void OnZhanLing()
    {
        Load("UIForWuJiang");
        this.GetSprite<UIForWuJiang>("UIForWuJiang").Initialize();
        this.GetSprite<UIForWuJiang>("UIForWuJiang").SetWuJiangKaButton("chuzheng", this, "OnChuZheng");
        m_nFightState = enZhanLing; 
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
    }

    void OnZhenCha()
    {
        Load("UIForWuJiangXinXi");
        this.GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").Initialize();
        // The info view gets this panel as its parent before SendInitMsg requests data for
        // other.GeneralId.
        this.GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").SetParent(this);
        this.GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").SendInitMsg(GamePlayer.Instance.other.GeneralId);
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
    }

    void OnTiaoZhan()
    {
        Load("UIForWuJiang");
        this.GetSprite<UIForWuJiang>("UIForWuJiang").Initialize();
        this.GetSprite<UIForWuJiang>("UIForWuJiang").SetWuJiangKaButton("chuzheng", this, "OnChuZheng");
        m_nFightState = enTiaoZhan;
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
    }

    public void OnChuZheng()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // freeTimeGov is compared with realtimeSinceStartup, so it is a time on that clock; e.g.
        // freeTimeGov 500 at time 420 opens the confirm dialog kind 5, while at time 510 the fight
        // request goes out at once.
        if(GamePlayer.Instance.users.freeTimeGov > Time.realtimeSinceStartup)
        {
            Load("UIForOtherSure_Group");
            this.GetSprite<UIForOtherSure_Group>("UIForOtherSure_Group").Initialize();
            this.GetSprite<UIForOtherSure_Group>("UIForOtherSure_Group").SetInfo(5);
        }
        else
        {
            OnFight();
        }
    }


    /// <summary>
    /// 解除占领
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void RevcNetFriend_friendRescue(NetFriend.friendRescue netAnalysis)
    {
        // Flag 1 is success and flag 2 shows the reply's reason text as is; any other flag is
        // ignored, and this handler never closes the panel.
        if (netAnalysis.flag == 1)
        {
            SencesContral.Instance.LoadSence("Battle", null, true);
            GamePlayer.Instance.other.IsFight = true;
            // isRescue 1 clears the protect status locally before SetState is called on the
            // government view.
            if(netAnalysis.isRescue == 1)
            {
                GamePlayer.Instance.other.government_Protect_status = 0;
            }
            // Requires an object tagged OtherCountry with a child at Plane/Goverment carrying
            // UIForOther_Gover.
            GameObject.FindWithTag("OtherCountry").transform.Find("Plane/Goverment").GetComponent<UIForOther_Gover>().SetState();
        }
        else if(netAnalysis.flag == 2)
        {
            GMLog.CreatGMLog(netAnalysis.reason);
        }
    }

    /// <summary>
    /// 战领、挑战战领
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void RevcNetOther_battleStart(NetOther.battleStart netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // When camp is -1 the Battle scene is loaded before the mode check below.
            if (GamePlayer.Instance.other.camp == -1)
            {
                SencesContral.Instance.LoadSence("Battle", null, true);
                GamePlayer.Instance.other.IsFight = true;
            }
            // Mode 0 refreshes the government view and closes this panel; mode 1 enters battle and
            // refreshes only when winType is positive; any other mode does nothing further.
            if (m_nGovState == 0)
            {
                GameObject.FindWithTag("OtherCountry").transform.Find("Plane/Goverment").GetComponent<UIForOther_Gover>().SetState();
                Destroy(gameObject);
            }
            else if (m_nGovState == 1)
            {
                SencesContral.Instance.LoadSence("Battle", null, true);
                GamePlayer.Instance.other.IsFight = true;
                if(netAnalysis.winType > 0)
                {
                    GameObject.FindWithTag("OtherCountry").transform.Find("Plane/Goverment").GetComponent<UIForOther_Gover>().SetState();
                }
            }
        }
        else
        {
            // Reason codes are compared as strings against fixed messages; an unmatched code, such
            // as 2 or 4, falls through to the unknown error text.
            string strReason = null;
            if (netAnalysis.reason.Equals("1"))
            {
                strReason = "官府已被占领!";
            }
            if (netAnalysis.reason.Equals("3"))
            {
                strReason = "官府无人占领!";
            }
            if (netAnalysis.reason.Equals("5"))
            {
                strReason = "占领的用户不能小于10级!";
            }
            if (netAnalysis.reason.Equals("6"))
            {
                strReason = "玩家等级差不能大于20级!";
            }
            if (netAnalysis.reason.Equals("7"))
            {
                strReason = "牢笼数已满!";
            }
            if (netAnalysis.reason.Equals("8"))
            {
                strReason = "您的武将已经在此官府!";
            }
            if (netAnalysis.reason.Equals("9"))
            {
                strReason = "您兵数不足!";
            }
            if (netAnalysis.reason.Equals("10"))
            {
                strReason = "武将体力不足!";
            }

            if (strReason != null)
            {
                GMLog.CreatGMLog(strReason);
            }
            else
            {
                strReason = "未知错误";
                GMLog.CreatGMLog(strReason);
            }
        }
    }


    void SetButton()
    {
        // Scouting is disabled while the protect status is 0 and enabled for any other value.
        if(GamePlayer.Instance.other.government_Protect_status == 0)
        {
            this.GetSprite<UIButton>("zhencha").SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
        else
        {
            this.GetSprite<UIButton>("zhencha").SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
    }

    /// <summary>
    /// 出征发送消息
    /// </summary>
    public void OnFight()
    {
        // Rescue sends other.id, OccuPiedId and the picked general; occupy passes m_nGovState as
        // the mode, while challenge always passes 1; a state of 0 sends nothing.
        switch (m_nFightState)
        {
            case enJieJiu:
                {
                    // curChuZhengGenId is read from the picker at send time, so the picker must
                    // still be loaded when OnFight runs, also when it is reached from the confirm
                    // dialog.
                    gamelogic.SendMsg(new NetFriend.friendRescue(this, GamePlayer.Instance.other.id, GamePlayer.Instance.other.OccuPiedId, GetSprite<UIForWuJiang>("UIForWuJiang").curChuZhengGenId));
                }
                break;
            case enZhanLing:
                {
                    gamelogic.SendMsg(new NetOther.battleStart(this, GetSprite<UIForWuJiang>("UIForWuJiang").curChuZhengGenId, GamePlayer.Instance.other.id, m_nGovState));
                }
                break;
            case enTiaoZhan:
                {
                   gamelogic.SendMsg(new NetOther.battleStart(this, GetSprite<UIForWuJiang>("UIForWuJiang").curChuZhengGenId, GamePlayer.Instance.other.id, 1));
                }

                break;
        }
    }
}
