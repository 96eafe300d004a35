/*
 * Shop panel with product tabs vip (kind 1), remai (kind 2) and baowu (kind 3), plus a duihuanma
 * tab. Each product tab shows its group in Item, sends a first-page request, records its kind in
 * m_nKindId, removes any duihuanma group and shows shuaxin. The matching reply sets the
 * "page/total" label and arrows, stores the page number and total, and rebuilds baowuList. Later
 * pages are requested through FileOver, which the list calls while scrolling, and their replies
 * are appended. Initialize opens vip when vip_level is above 0 and remai otherwise.
 */
using UnityEngine;

public class UIForShop : CLUIPanel1
{
    /// <summary>
    /// The kind sent with every page request: 1 for vip, 2 for remai, 3 for baowu. The duihuanma
    /// tab leaves it unchanged.
    /// </summary>
    public int m_nKindId;
    public int m_nPageNo;
    public int m_nYuanBao;
    /// <summary>
    /// Total pages from the latest first-page reply; FileOver requests no page beyond it.
    /// </summary>
    public int m_nPageAllCount;
    /// <summary>
    /// The code looks entries up by the first column, such as "baowu" and "yuanbao", not by the
    /// second.
    /// </summary>
    protected override string sprites()
    {
        return @"
		guanbi,				guanbi,					Button;
		Item,				Item,					Item;
		baowu,				baowuButton,			Button;
		duihuanma,			duihuanmaButton,		Button;
		remai,				remaiButton,			Button;
		baoguo,				baoguo,					Button;
		shuaxin,			shuaxin,				Button;
		baowuList,  		baowuList,				List;
		yema,				yema,					Label;
		yuanbao,			yuanbao_Label,			Label;
		zuojiantou,			zuojiantou,				Button;
		youjiantou, 		youjiantou,				Button;
		vipButton,			vipButton,				Button;
		isnotvip,			isnotvip,				Button;
		";
    }
    protected override string resources()
    {
        return @"
		";
    }
    public override void Initialize()
    {
        base.Initialize();
        // Item, buttons and list are set up before a tab is chosen, because OnVip and OnRemai use
        // Item and baowuList.
        InitItem();
        InitButton();
        InitList();
        if (GamePlayer.Instance.users.vip_level > 0)
        {
            OnVip();
        }
        else
        {
            OnRemai();
        }
        // Players at vip_level 0 get a disabled vipButton and a visible isnotvip button, whose
        // click only shows a message.
        if (GamePlayer.Instance.users.vip_level > 0)
        {
            this.GetSprite<UIButton>("vipButton").SetControlState(UIButton.CONTROL_STATE.NORMAL);
            this.GetSprite<UIButton>("isnotvip").transform.localScale = Vector3.zero;
        }
        else
        {
            this.GetSprite<UIButton>("vipButton").SetControlState(UIButton.CONTROL_STATE.DISABLED);
            this.GetSprite<UIButton>("isnotvip").transform.localScale = Vector3.one;
        }

        
    }

    void InitItem()
    {
        this.GetSprite<CLUIItem>("Item").SetParent(this);
        this.GetSprite<CLUIItem>("Item").Initialize();
        // Every tab group starts hidden until a tab calls ShowSprite.
        this.GetSprite<CLUIItem>("Item").HideAllSprite();
    }

    void InitButton()
    {
        this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
        this.GetSprite<UIButton>("baowu").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("baowu").methodToInvoke = "OnBaoWu";
        this.GetSprite<UIButton>("duihuanma").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("duihuanma").methodToInvoke = "OnDuiHuanMa";
        this.GetSprite<UIButton>("remai").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("remai").methodToInvoke = "OnRemai";
        this.GetSprite<UIButton>("baoguo").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("baoguo").methodToInvoke = "OnBaoguo";
        this.GetSprite<UIButton>("shuaxin").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("shuaxin").methodToInvoke = "OnShuaxin";
        this.GetSprite<UIButton>("zuojiantou").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("zuojiantou").methodToInvoke = "OnZuojiantou";
        this.GetSprite<UIButton>("youjiantou").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("youjiantou").methodToInvoke = "OnYoujiantou";
        this.GetSprite<UIButton>("vipButton").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("vipButton").methodToInvoke = "OnVip";
        this.GetSprite<UIButton>("isnotvip").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("isnotvip").methodToInvoke = "OnIsNotVip";
    }

    void InitList()
    {
        this.GetSprite<CLUIList>("baowuList").SetParent(this);
        this.GetSprite<CLUIList>("baowuList").Initialize();
    }
    void OnGuanBi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");//播放音效
        PClose();
    }

    void OnRemai()
    {
        this.GetSprite<CLUIItem>("Item").ShowSprite("remai", true);
        gamelogic.SendMsg(new NetShop.GetCurStatus(this));
        // The request goes out before the kind is stored, but the reply handler does not read
        // m_nKindId; only FileOver does.
        SetKindId(2);
        this.GetSprite<UIForBaoWuList>("baowuList").RemoveDuiHuanma();
        this.GetSprite<UIButton>("shuaxin").transform.localScale = Vector3.one;

    }

    void OnVip()
    {
        this.GetSprite<CLUIItem>("Item").ShowSprite("vip", true);
        gamelogic.SendMsg(new NetShop.vipProduct(this));
        SetKindId(1);
        this.GetSprite<UIForBaoWuList>("baowuList").RemoveDuiHuanma();
        this.GetSprite<UIButton>("shuaxin").transform.localScale = Vector3.one;
        
    }

    /// <summary>
    /// Needs no server request. The goods are replaced locally and the arrows, shuaxin and the page
    /// label are cleared, while m_nKindId keeps the previous tab's value.
    /// </summary>
    void OnDuiHuanMa()
    {
        this.GetSprite<CLUIItem>("Item").ShowSprite("duihuanma", true);
        this.GetSprite<UIForBaoWuList>("baowuList").LoadDuiHuanma();
        this.GetSprite<UIButton>("zuojiantou").transform.localScale = Vector3.zero;
        this.GetSprite<UIButton>("youjiantou").transform.localScale = Vector3.zero;
        this.GetSprite<UIButton>("shuaxin").transform.localScale = Vector3.zero;
        this.GetSprite<CLUILabel>("yema").Text = "";
    }

    void OnBaoWu()
    {
        this.GetSprite<CLUIItem>("Item").ShowSprite("baowu", true);
        gamelogic.SendMsg(new NetShop.all_Product(this));
        SetKindId(3);
        this.GetSprite<UIForBaoWuList>("baowuList").RemoveDuiHuanma();
        this.GetSprite<UIButton>("shuaxin").transform.localScale = Vector3.one;
    }

    /// <summary>
    /// SendMessage calls OnBaoGuo by name on the parent's GameObject; by default Unity logs an
    /// error if no component there has that method.
    /// </summary>
    void OnBaoguo()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");//播放音效
        uiParent.gameObject.SendMessage("OnBaoGuo");
    }

    void OnIsNotVip()
    {
        GMLog.CreatGMLog("您还不是Vip", CLUILabel.Enum_NormalColor.Huang, 0.2f);
    }

    /// <summary>
    /// Refreshing is delegated to the parent's OnShop method, also called by SendMessage name.
    /// </summary>
    public void OnShuaxin()
    {
        uiParent.gameObject.SendMessage("OnShop");
    }

    void OnZuojiantou()
    {
        this.GetSprite<UIForBaoWuList>("baowuList").ToLastPage();
    }

    void OnYoujiantou()
    {
        this.GetSprite<UIForBaoWuList>("baowuList").ToNextPage();
    }

    /// <summary>
    /// Asks for six items, the list's three-by-two page. With m_nPageAllCount 3, page 3 is
    /// requested and page 4 sends nothing.
    /// </summary>
    public void FileOver(int nPageNo)
    {
        if (nPageNo <= m_nPageAllCount)
        {
            gamelogic.SendMsg(new NetShop.pageMove(this, m_nKindId, nPageNo, 6));
        }
    }


    /// <summary>
    /// Unlike the list version in RenwusListForRenwu, a single page leaves both arrows at whatever
    /// scale they had, such as hidden after the duihuanma tab.
    /// </summary>
    void ShowJiantou(int nPageNo, int nPageCount)
    {
        if (nPageCount != 1)
        {
            if (nPageNo > 1)
            {
                this.GetSprite<UIButton>("zuojiantou").transform.localScale = Vector3.one;
            }
            else
            {
                this.GetSprite<UIButton>("zuojiantou").transform.localScale = Vector3.zero;
            }
            if (nPageNo < nPageCount)
            {
                this.GetSprite<UIButton>("youjiantou").transform.localScale = Vector3.one;
            }
            else
            {
                this.GetSprite<UIButton>("youjiantou").transform.localScale = Vector3.zero;
            }
        }
    }

    /// <summary>
    /// Only this reply carries curGold. The baowu reply leaves the yuanbao label as it was, and the
    /// vip reply shows the player's stored gold_num.
    /// </summary>
    public void RevcNetShop_GetCurStatus(NetShop.GetCurStatus netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            this.GetSprite<CLUILabel>("yema").Text = netAnalysis.pageNo.ToString() + "/" + netAnalysis.pageAllCount.ToString();
            ShowYuanBao(netAnalysis.curGold);
            ShowJiantou(netAnalysis.pageNo, netAnalysis.pageAllCount);
            SetPageNo(netAnalysis.pageNo);
            m_nPageAllCount = netAnalysis.pageAllCount;
            this.GetSprite<UIForBaoWuList>("baowuList").CreateList(netAnalysis);
        }
    }

    public void RevcNetShop_AllProduct(NetShop.all_Product netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            this.GetSprite<CLUILabel>("yema").Text = netAnalysis.pageNo.ToString() + "/" + netAnalysis.pageAllCount.ToString();
            ShowJiantou(netAnalysis.pageNo, netAnalysis.pageAllCount);
            SetPageNo(netAnalysis.pageNo);
            m_nPageAllCount = netAnalysis.pageAllCount;
            this.GetSprite<UIForBaoWuList>("baowuList").CreateBaowu(netAnalysis);
        }
    }

    public void RevcNetShop_PageMove(NetShop.pageMove netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // Appends the new page but keeps m_nPageNo; ShowInfo only redraws the label and arrows
            // for it.
            this.GetSprite<UIForBaoWuList>("baowuList").FlipOver(netAnalysis);
            ShowInfo(m_nPageNo);
        }
    }

    public void RevcNetShop_vipProduct(NetShop.vipProduct netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            this.GetSprite<CLUILabel>("yema").Text = netAnalysis.pageNo.ToString() + "/" + netAnalysis.pageAllCount.ToString();
            ShowJiantou(netAnalysis.pageNo, netAnalysis.pageAllCount);
            SetPageNo(netAnalysis.pageNo);
            m_nPageAllCount = netAnalysis.pageAllCount;
            this.GetSprite<UIForBaoWuList>("baowuList").CreateVip(netAnalysis);
            ShowYuanBao(GamePlayer.Instance.users.gold_num);
        }
    }

    /// <summary>
    /// Plain setters and getters. SetKindId is called by the tabs, SetPageNo by the replies and
    /// SetYuanBao only by ShowYuanBao.
    /// </summary>
    void SetKindId(int nKindId)
    {
        m_nKindId = nKindId;
    }
    void SetPageNo(int nPageNo)
    {
        m_nPageNo = nPageNo;
    }
    void SetYuanBao(int nYuanBao)
    {
        m_nYuanBao = nYuanBao;
    }
    public int GetKinId()
    {
        return m_nKindId;
    }
    public int GetPageNo()
    {
        return m_nPageNo;
    }
    public int GetYuanBao()
    {
        return m_nYuanBao;
    }

    /// <summary>
    /// Writes the label and then stores the value, so GetYuanBao returns the last amount shown.
    /// </summary>
    public void ShowYuanBao(int nYuanBao)
    {
        this.GetSprite<CLUILabel>("yuanbao").Text = nYuanBao.ToString();
        SetYuanBao(nYuanBao);
    }

    /// <summary>
    /// Called by the list on each scroll. Page 2 with m_nPageAllCount 5 gives "2/5" and shows both
    /// arrows.
    /// </summary>
    public void ShowInfo(int nPageNo)
    {
        m_nPageNo = nPageNo;
        this.GetSprite<CLUILabel>("yema").Text = m_nPageNo.ToString() + "/" + m_nPageAllCount.ToString();
        ShowJiantou(m_nPageNo, m_nPageAllCount);
    }
}
