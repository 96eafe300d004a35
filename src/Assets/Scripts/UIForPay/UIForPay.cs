/*
 * Runs the top-up panel. Initialize wires the buttons, prepares the list and requests pay tiers,
 * and RevcNetPay_GetPayInfo fills the amount, bonus and label arrays and builds one list row per
 * tier. Row clicks reach SetPayKind through the list, and the confirm button pays the selected
 * tier in a way chosen by VersionContral.versionName. In the develop build the reply lands in
 * RevcNetFriend_get_cur_status, which reports the gold gained, refreshes the main screen and the
 * parent, and closes the panel. Page arrows are shown or hidden from m_nPageNo and m_nPageCount.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIForPay : CLUIGroup {

    /// <summary>
    /// Current page, counted from 1. It is set to 1 when the tier list is built.
    /// </summary>
    private int m_nPageNo;

    /// <summary>
    /// Pages needed at four tiers per page. It stays 0 until the pay info reply arrives.
    /// </summary>
    private int m_nPageCount;

    /// <summary>
    /// Amount per tier, indexed by m_nPayKind. It is null until RevcNetPay_GetPayInfo succeeds, so
    /// OnQueDing needs that reply first.
    /// </summary>
    private int[] Rmb;

    /// <summary>
    /// Bonus gold per tier, added on top of ten gold per unit of Rmb in the success message.
    /// </summary>
    private int[] Present;

    private string[] FreeYB;

    /// <summary>
    /// Index of the selected tier. It starts at 0 and changes only through SetPayKind.
    /// </summary>
    private int m_nPayKind;

    /// <summary>
    /// Picks which parent type receives the new gold total: 1 for UIForWanjiaxinxi, 2 for
    /// UIForVIPGroup. Any other value updates no parent.
    /// </summary>
    private int m_nScriptKind;

	public UIForPay()
	{
	}
	
	protected override string sprites()
	{
		return
		@"
		queding,				queding,				Button;
		xia,					xia,					Button;
		shang,					shang,					Button;
		guanbi,					guanbi,					Button;
		List,					List,					List;
		";
	}
	
	protected override string resources()
	{
		return
		@"
		UIForPayWay,		UIPrefabs/UIForPay/UIForPayWay,			Group;
		";
	}
	public override void Initialize()
	{
        base.Initialize();
		InitButton();
		InitList();
        // The tier list stays empty until this reply arrives in RevcNetPay_GetPayInfo.
        gamelogic.SendMsg(new NetPay.GetPayInfo(this));
	}
	private void InitButton()
	{
		GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("queding").methodToInvoke = "OnQueDing";
		GetSprite<UIButton>("xia").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("xia").methodToInvoke = "OnXia";
		GetSprite<UIButton>("shang").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("shang").methodToInvoke = "OnShang";
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
	}
	private void InitList()
	{
		GetSprite<CLUIList>("List").Initialize();
		GetSprite<CLUIList>("List").SetParent(this);
	}

    private void OnQueDing()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // V_91 does nothing, and V_360 and V_Normal hand payment to Android Java code. Only
        // V_Develop goes through gamelogic and gets a reply in RevcNetFriend_get_cur_status.
        switch (VersionContral.versionName)
        {
            case VersionName.V_360:
                object[] t ={GamePlayer.Instance.users.id, GamePlayer.Instance.serverId, GamePlayer.Instance.users.platform_user_id, Rmb[m_nPayKind], GamePlayer.Instance.rate, GamePlayer.Instance.users.name };
                GUIUtils.callAndroidJava("unityCallSdkPay", GamePlayer.Instance.users.user_id, GamePlayer.Instance.serverId, GamePlayer.Instance.users.platform_user_id, Rmb[m_nPayKind], GamePlayer.Instance.rate, GamePlayer.Instance.users.name);
                break;
            case VersionName.V_91:
                break;
            case VersionName.V_Normal:
                GUIUtils.callAndroidJava("unityCallPay", NetDataAnalysisBase.commonurl + "/common/payway/payway1?userId=" + GamePlayer.Instance.users.user_id + "&serverId=" + GamePlayer.Instance.serverId + "&money=" + Rmb[m_nPayKind]);
                break;
            case VersionName.V_Develop:
                gamelogic.SendMsg(new NetPay.get_cur_status(this, Rmb[m_nPayKind]));
                break;
        }       
    }

	/// <summary>
	/// The list's ScrollToPage override also calls ShowJianTou with the list's own page number.
	/// </summary>
	private void OnShang()
    {
        m_nPageNo--;
        GetSprite<CLUIList>("List").ToLastPage();
        ShowJianTou(m_nPageNo);
    }

	private void OnXia()
    {
        m_nPageNo++;
        GetSprite<CLUIList>("List").ToNextPage();
        ShowJianTou(m_nPageNo);
    }

    private void OnGuanBi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Destroy(this.gameObject);
    }

    /// <summary>
    /// The down arrow shows while the page is below the page count, and the up arrow while the page
    /// is above 1. With 3 pages, page 1 shows only down, page 2 shows both and page 3 shows only
    /// up. With no tiers the count is 0, so both arrows stay hidden.
    /// </summary>
    public void ShowJianTou(int nPageNo)
    {
        if (nPageNo < m_nPageCount)
        {
            GetSprite<UIButton>("xia").transform.localScale = Vector3.one;
        }
        else
        {
            GetSprite<UIButton>("xia").transform.localScale = Vector3.zero;
        }
        if (nPageNo > 1)
        {
            GetSprite<UIButton>("shang").transform.localScale = Vector3.one;
        }
        else
        {
            GetSprite<UIButton>("shang").transform.localScale = Vector3.zero;
        }
    }
    public void SetPayKind(int nPayKind)
    {
        m_nPayKind = nPayKind;
    }
    /// <summary>
    /// On success the reported gold is Rmb * 10 + Present for the chosen tier, so a tier of 30 with
    /// a bonus of 50 reports 350.
    /// </summary>
    public void RevcNetFriend_get_cur_status(NetPay.get_cur_status netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GMLog.CreatGMLog("充值成功,获得元宝X" + ((Rmb[m_nPayKind] * 10) + Present[m_nPayKind]).ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
            // The main screen is refreshed only when a mianbanGroup object exists. UIMain is then
            // looked up by tag and must be present.
            GameObject obj = GameObject.Find("mianbanGroup");
            if (obj != null)
            {
                GameObject.Find("mianbanGroup").GetComponent<MianbanGroupForMyCountry>().ShowVipLevel();
                GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            }
            // The cast must match the parent type that the caller chose through SetScript.
            if (m_nScriptKind == 1)
            {
                ((UIForWanjiaxinxi)uiParent).SetYB(netAnalysis.curgold);
            }
            else if (m_nScriptKind == 2)
            {
                ((UIForVIPGroup)uiParent).SetYB(netAnalysis.curgold);
            }
        }
        else
        {

        }

        // The panel closes after every reply, whether flag is 1 or not.
        OnGuanBi();
    }

    public void RevcNetPay_GetPayInfo(NetPay.GetPayInfo netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // more_gold must be at least as long as rmb, because the loop walks rmb's length and
            // reads both arrays.
            Rmb = new int[netAnalysis.rmb.Length];
            Present = new int[netAnalysis.more_gold.Length];
            FreeYB = new string[netAnalysis.more_gold.Length];
            for (int i = 0; i < netAnalysis.rmb.Length; i++)
            {
                Rmb[i] = netAnalysis.rmb[i];
                Present[i] = netAnalysis.more_gold[i];
                if (netAnalysis.more_gold[i] != 0)
                {
                    FreeYB[i] = "【送" + netAnalysis.more_gold[i] + "元宝】";
                }
                else
                {
                    FreeYB[i] = string.Empty;
                }
            }
            GetSprite<UIForPay_List>("List").CreateList(netAnalysis.rmb.Length, Rmb, FreeYB);
            m_nPageNo = 1;
            // Page count is the tier count divided by four, rounded up: 10 tiers give 2 + 1 = 3
            // pages, and 8 tiers give 2.
            if (netAnalysis.rmb.Length % 4 == 0)
            {
                m_nPageCount = netAnalysis.rmb.Length / 4;
            }
            else
            {
                m_nPageCount = netAnalysis.rmb.Length / 4 + 1;
            }
            ShowJianTou(m_nPageNo);
        }
    }

    /// <summary>
    /// Set by whoever opens the panel; it only matters when a purchase reply arrives.
    /// </summary>
    public void SetScript(int nScriptKind)
    {
        m_nScriptKind = nScriptKind;
    }

}
