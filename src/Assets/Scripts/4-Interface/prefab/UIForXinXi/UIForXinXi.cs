/*
 * Runs the message panel's four tabs, page label and arrows. Pressing a tab resets the kind and
 * page, clears the list and sends a request for page 1. The matching Recv method stores the
 * server's page count and unread count, updates the label and arrows, and passes the rows to
 * ListforXinXi. As the list scrolls, it calls back SetPage and PageMove. The unread count is
 * written to GamePlayer and shows or hides the badge here and on the city HUD.
 */
using UnityEngine;

public class UIForXinXi : CLUIPanel1
{
    /// <summary>
    /// Rows per page: sent with every request and used by ListforXinXi as the rows of one
    /// container.
    /// </summary>
    public const int m_nPageSize = 5;
    public const int m_nYouJian = 1;
    public const int m_nFangShou = 2;
    public const int m_nFangWen = 3;
    public const int m_nJinGong = 4;

    /// <summary>
    /// Holds which of the four kind constants is showing; PageMove sends it, so a scroll request
    /// asks for more of the same tab.
    /// </summary>
    public int m_nKind = m_nYouJian;
    public int m_nPageNo = 1;
    public int m_nPageCount = 0;

    protected override string sprites()
    {
        return @"
		Item,			Item,					Item;
		List,			List,					List;
		guanbi,			guanbi,					Button;
		youjianhui,		youjianhui,				Button;
		fangshouhui,	fangshouhui,			Button;
		fangwenhui,		fangwenhui,				Button;
		jingonghui,		jingonghui,				Button;
		tanhaoxiao,		youjianhui/tanhaoxiao,	Button;
		jiantouzuo,		jiantouzuo,				Button;
		jiantouyou,		jiantouyou,				Button;
		yema,			yema_Label,				Label;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
        InitItem();
        InitButton();
        InitList();
    }

    private void InitItem()
    {
        GetSprite<CLUIItem>("Item").SetParent(this);
        GetSprite<CLUIItem>("Item").Initialize();
        GetSprite<CLUIItem>("Item").HideAllSprite();
    }

    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        GetSprite<UIButton>("youjianhui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("youjianhui").methodToInvoke = "OnYouJian";

        GetSprite<UIButton>("fangshouhui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("fangshouhui").methodToInvoke = "OnFangShou";

        GetSprite<UIButton>("fangwenhui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("fangwenhui").methodToInvoke = "OnFangWen";

        GetSprite<UIButton>("jingonghui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jingonghui").methodToInvoke = "OnJinGong";

        GetSprite<UIButton>("jiantouzuo").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jiantouzuo").methodToInvoke = "OnJianTouZuo";

        GetSprite<UIButton>("jiantouyou").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jiantouyou").methodToInvoke = "OnJianTouYou";
    }

    private void InitList()
    {
        GetSprite<CLUIList>("List").SetParent(this);
        GetSprite<CLUIList>("List").Initialize();
    }

    /// <summary>
    /// Only 0 (mail) and 1 (fangshou) are handled; any other value does nothing.
    /// </summary>
    public void hitTab(int tabNum)
    {
        switch (tabNum)
        {
            case 0:
                OnYouJian();
                break;
            case 1:
                OnFangShou();
                break;
        }
    }

    private void OnYouJian()
    {
        SetKind(m_nYouJian, "youjian");
        gamelogic.SendMsg(new NetXinXi.GetCurStatus(this, m_nKind, m_nPageNo, m_nPageSize));
    }

    private void OnFangShou()
    {
        SetKind(m_nFangShou, "fangshou");
        gamelogic.SendMsg(new NetXinXi.GetCurStatusFangShou(this, m_nKind, m_nPageNo, m_nPageSize));
    }

    private void OnFangWen()
    {
        SetKind(m_nFangWen, "fangwen");
        gamelogic.SendMsg(new NetXinXi.GetCurStatusFangShou(this, m_nKind, m_nPageNo, m_nPageSize));
    }

    private void OnJinGong()
    {
        SetKind(m_nJinGong, "jingong");
        gamelogic.SendMsg(new NetXinXi.GetCurStatusFangShou(this, m_nKind, m_nPageNo, m_nPageSize));
    }

    /// <summary>
    /// Runs before each tab's request: it clears the list and resets to page 1 of 0. The request
    /// therefore always asks for page 1, and the previous tab's rows don't remain while the answer
    /// is pending.
    /// </summary>
    private void SetKind(int nKind, string strTab)
    {
        GetSprite<CLUIItem>("Item").ShowSprite(strTab, true);
        GetSprite<ListforXinXi>("List").ClearList();
        m_nKind = nKind;
        m_nPageNo = 1;
        m_nPageCount = 0;
    }

    private void OnGuanBi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        PClose();
    }

    private void OnJianTouZuo()
    {
        GetSprite<ListforXinXi>("List").ToLastPage();
    }

    private void OnJianTouYou()
    {
        GetSprite<ListforXinXi>("List").ToNextPage();
    }

    public void PageMove(int nPageNo)
    {
        gamelogic.SendMsg(new NetXinXi.page_Scroll(this, m_nKind, nPageNo, m_nPageSize));
    }

    /// <summary>
    /// Example: page 1 of 3 shows "1/3" with the left arrow scaled to zero and the right one at
    /// full size. Page 3 of 3 shows the reverse, and a count of 0 hides both.
    /// </summary>
    public void SetPage(int nPageNo)
    {
        m_nPageNo = nPageNo;
        GetSprite<SpriteText>("yema").Text = m_nPageNo.ToString() + "/" + m_nPageCount.ToString();

        if (m_nPageNo > 1)
        {
            GetSprite<UIButton>("jiantouzuo").transform.localScale = Vector3.one;
        }
        else
        {
            GetSprite<UIButton>("jiantouzuo").transform.localScale = Vector3.zero;
        }

        if (m_nPageNo < m_nPageCount)
        {
            GetSprite<UIButton>("jiantouyou").transform.localScale = Vector3.one;
        }
        else
        {
            GetSprite<UIButton>("jiantouyou").transform.localScale = Vector3.zero;
        }
    }

    public int ReturnKindID()
    {
        return m_nKind;
    }

    public int ReturnPageNo()
    {
        return m_nPageNo;
    }

    public int ReturnPageSize()
    {
        return m_nPageSize;
    }

    public int ReturnPageAll()
    {
        return m_nPageCount;
    }

    /// <summary>
    /// xinxiStatus on the player records whether anything is unread. The HUD badge is found by path
    /// and skipped when that HUD isn't in the scene.
    /// </summary>
    public void checkTanhao()
    {
        if (GamePlayer.Instance.count_NotRead > 0)
        {
            GamePlayer.Instance.users.xinxiStatus = 1;
            GetSprite<UIButton>("tanhaoxiao").transform.localScale = Vector3.one;
        }
        else
        {
            GamePlayer.Instance.users.xinxiStatus = 0;
            GetSprite<UIButton>("tanhaoxiao").transform.localScale = Vector3.zero;
        }

        GameObject go = GameObject.Find("UIMainForMyCountry/DownGroup/xinxi/tanhao");
        if (go != null)
        {
            go.transform.localScale = GamePlayer.Instance.users.xinxiStatus == 0 ? Vector3.zero : Vector3.one;
        }
    }

    private void SetNotRead(int nNotRead)
    {
        GamePlayer.Instance.count_NotRead = nNotRead;
        checkTanhao();
    }

    public void RecvNetXinXiYouJian_GetCurStatus(NetXinXi.GetCurStatus netAnalysis)
    {
        // Only flag 1 changes anything. The page count is stored before SetPage, so the arrows use
        // the new count.
        if (netAnalysis.flag == 1)
        {
            m_nPageCount = netAnalysis.pageCount;
            SetNotRead(netAnalysis.kindId1);
            SetPage(1);
            GetSprite<ListforXinXi>("List").CreateMailList(netAnalysis.dataMailList, netAnalysis.m_nPageNo, m_nPageCount);
        }
    }

    public void RecvNetXinXiFangShou_GetCurStatus(NetXinXi.GetCurStatusFangShou netAnalysis)
    {
        RecvOther(netAnalysis);
    }

    public void RecvNetXinXiFangWen_GetCurStatus(NetXinXi.GetCurStatusFangShou netAnalysis)
    {
        RecvOther(netAnalysis);
    }

    public void RecvNetXinXiJinGong_GetCurStatus(NetXinXi.GetCurStatusFangShou netAnalysis)
    {
        RecvOther(netAnalysis);
    }

    /// <summary>
    /// Shared by the three non-mail tabs, whose answers carry text lines instead of mail records.
    /// </summary>
    private void RecvOther(NetXinXi.GetCurStatusFangShou netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            m_nPageCount = netAnalysis.pageCount;
            SetNotRead(netAnalysis.kindId1);
            SetPage(1);
            GetSprite<ListforXinXi>("List").CreateOtherList(netAnalysis.listDescr, netAnalysis.m_nPageNo, m_nPageCount);
        }
    }

    public void RecvNetXinXiPageMove_GetCurStatus(NetXinXi.page_Scroll netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            m_nPageCount = netAnalysis.pageCount;
            SetNotRead(netAnalysis.kindId1);
            // Keeps the page number the list last set and refreshes only the count and label. The
            // rows are built by the kind the answer carries, not by the tab now showing.
            SetPage(m_nPageNo);
            if (netAnalysis.m_nKind == m_nYouJian)
            {
                GetSprite<ListforXinXi>("List").CreateMailList(netAnalysis.dataMailList, netAnalysis.m_nPageNo, m_nPageCount);
            }
            else
            {
                GetSprite<ListforXinXi>("List").CreateOtherList(netAnalysis.listDescr, netAnalysis.m_nPageNo, m_nPageCount);
            }
        }
    }
}
