/*
 * Drives a friend panel with three tabs (friends, strangers and incoming requests), each of which
 * sends its own NetFriend request and fills the shared haoyouka_List from the reply. m_nKind
 * records the active tab and decides what refresh and paging send. m_nPageNo and m_nPageCount
 * drive the page label and the arrow buttons, which are horizontal for friends and strangers and
 * vertical for requests. Replies arrive through the Revc methods, while the public SetPage and
 * PageMove update the page display and request another page. Elements are shown or hidden by
 * setting their scale to one or zero.
 */
using UnityEngine;


public class UIForFriend : CLUIPanel1
{
    /// <summary>
    /// Rows requested per page: 8 for friends and 4 for requests; the stranger request takes no
    /// page size.
    /// </summary>
    public const int m_nPageSizeForFriend = 8;
    public const int m_nPageSizeForReq = 4;
    /// <summary>
    /// Tab identifiers kept in m_nKind and matched in OnShuaXin, PageMove and SetPage.
    /// </summary>
    public const int m_nHaoYou = 1;
    public const int m_nMoshengren = 2;
    public const int m_nHaoyouqingqiu = 3;

    /// <summary>
    /// Filled only from replies; it stays 0 until the first one arrives (see ShowZuoYou for how 0
    /// is displayed).
    /// </summary>
    public int m_nPageCount = 0;
    public int m_nPageNo = 1;
    public int m_nKind = m_nHaoYou;
    /// <summary>
    /// Request total from the last request-tab reply, lowered one at a time by SetReqNum.
    /// </summary>
    private int m_nReqNum = 0;
    /// <summary>
    /// friend_id values from the last non-empty stranger reply, sent as a batch by OnYiJian; null
    /// until such a reply arrives.
    /// </summary>
    public int[] m_nMoshengrenID = null;

    #region 下面是固定代码结构

    protected override string sprites()
    {
        return @"
		Item,				Item,					Item;
		shuaxin,			shuaxin,				Button;
		yijian,				yijian,					Button;
		chazhaohaoyou,		chazhaohaoyou_back,		Button;
		haoyou,				haoyou_back,			Button;
		haoyouqingqiu,		haoyouqingqiu_back,		Button;
		moshengren,			moshengren_back,		Button;
		jiantoushang,		jiantoushang,			Button;
		jiantouxia,			jiantouxia,				Button;
		jiantouzuo,			jiantouzuo,				Button;
		jiantouyou,			jiantouyou,				Button;
		guanbi,				guanbi,					Button;
		nullreq,			nullreq,				Button;
		nullmoshengren,		nullmoshengren,			Button;
		tanhao,				tanhao,					Button;
		yama,				yema_Label,				Label;
		qingqiushu_Label,	qingqiushu_Label,		Label;
		haoyouka_List,		haoyouka_List,			List;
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
        InitButton();
        InitList();
        InitItem();
        // Ends on the friend tab, so the panel opens showing friends and immediately sends the
        // first page request; the list and item must already be initialised because OnHaoYou uses
        // both.
        OnHaoYou();
    }

    private void InitButton()
    {
        // Each handler is named by string, so these strings must match the method names below
        // exactly.
        GetSprite<UIButton>("shuaxin").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shuaxin").methodToInvoke = "OnShuaXin";

        GetSprite<UIButton>("yijian").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("yijian").methodToInvoke = "OnYiJian";

        GetSprite<UIButton>("chazhaohaoyou").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("chazhaohaoyou").methodToInvoke = "OnChaZhaoHaoYou";

        GetSprite<UIButton>("haoyou").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("haoyou").methodToInvoke = "OnHaoYou";

        GetSprite<UIButton>("haoyouqingqiu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("haoyouqingqiu").methodToInvoke = "OnHaoYouQingQiu";

        GetSprite<UIButton>("moshengren").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("moshengren").methodToInvoke = "OnMoShengRen";

        GetSprite<UIButton>("jiantoushang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jiantoushang").methodToInvoke = "OnJianTouShang";

        GetSprite<UIButton>("jiantouxia").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jiantouxia").methodToInvoke = "OnJianTouXia";

        GetSprite<UIButton>("jiantouzuo").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jiantouzuo").methodToInvoke = "OnJianTouZuo";

        GetSprite<UIButton>("jiantouyou").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jiantouyou").methodToInvoke = "OnJianTouYou";

        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
    }

    private void InitList()
    {
        GetSprite<CLUIList>("haoyouka_List").SetParent(this);
        GetSprite<CLUIList>("haoyouka_List").Initialize();
    }

    private void InitItem()
    {
        GetSprite<CLUIItem>("Item").SetParent(this);
        GetSprite<CLUIItem>("Item").Initialize();
        // All tab highlights start hidden, and each tab handler then shows only its own one
        // through ShowSprite.
        GetSprite<CLUIItem>("Item").HideAllSprite();
    }

    private void OnHaoYou()
    {
        GetSprite<CLUIItem>("Item").ShowSprite("haoyou", true);
        GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").SetList(m_nHaoYou);

        SetKind(m_nHaoYou);
        // Resets to page 1, so switching back to friends always starts from the first page.
        m_nPageNo = 1;
        GetSprite<UIButton>("shuaxin").transform.localScale = Vector3.one;
        GetSprite<UIButton>("yijian").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("nullmoshengren").transform.localScale = Vector3.zero;
        // Asks for page m_nPageNo with 8 rows; the reply is handled by RevcNetFriend_friend_View.
        gamelogic.SendMsg(new NetFriend.friend_View(this, m_nPageNo,m_nPageSizeForFriend));

        GetSprite<UIButton>("nullreq").transform.localScale  = Vector3.zero;
        GetSprite<CLUILabel>("qingqiushu_Label").transform.localScale = Vector3.zero;

        GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").RemoveChaZhao();

        // tanhao is visible only while users.friends is 1, and OnHaoYouQingQiu clears that flag.
        if (GamePlayer.Instance.users.friends == 1)
        {
            GetSprite<UIButton>("tanhao").transform.localScale = Vector3.one;
        }
        else
        {
            GetSprite<UIButton>("tanhao").transform.localScale = Vector3.zero;
        }
    }

    private void OnMoShengRen()
    {
        GetSprite<CLUIItem>("Item").ShowSprite("moshengren", true);
        SetKind(m_nMoshengren);
        GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").SetList(m_nHaoYou);

        GetSprite<UIButton>("yijian").transform.localScale = Vector3.one;
        GetSprite<UIButton>("shuaxin").transform.localScale = Vector3.zero;

        // No page number is sent and m_nPageNo is not reset here; the reply handler forces page 1
        // of 1.
        gamelogic.SendMsg(new NetFriend.friend_AddView(this));

        GetSprite<UIButton>("nullreq").transform.localScale  = Vector3.zero;
        GetSprite<CLUILabel>("qingqiushu_Label").transform.localScale = Vector3.zero;

        GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").RemoveChaZhao();
    }

    private void OnHaoYouQingQiu()
    {
        GetSprite<CLUIItem>("Item").ShowSprite("haoyouqingqiu", true);
        SetKind(m_nHaoyouqingqiu);
        m_nPageNo = 1;

        GetSprite<UIButton>("yijian").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("shuaxin").transform.localScale = Vector3.one;
        GetSprite<UIButton>("nullmoshengren").transform.localScale = Vector3.zero;

        GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").SetList(2);
        // Asks for page m_nPageNo with 4 rows; the reply is handled by
        // RevcNetFriend_friendReqView.
        gamelogic.SendMsg(new NetFriend.friend_ReqView(this, m_nPageNo, m_nPageSizeForReq));

        GetSprite<CLUILabel>("qingqiushu_Label").transform.localScale = Vector3.one;

        GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").RemoveChaZhao();

        // Opening the request tab clears the notice. If this panel's tanhao is showing, it is
        // hidden together with the one found at that path on the main screen, and users.friends is
        // set to 0 so that OnHaoYou will not show it again. That scene path must exist, or the
        // transform access throws.
        if (GetSprite<UIButton>("tanhao").transform.localScale == Vector3.one)
        {
            GetSprite<UIButton>("tanhao").transform.localScale = Vector3.zero;
            GameObject.Find("UIMainForMyCountry/DownGroup/haoyou/tanhao").transform.localScale = Vector3.zero;
            GamePlayer.Instance.users.friends = 0;
        }
    }

    private void OnChaZhaoHaoYou()
    {
        GetSprite<CLUIItem>("Item").ShowSprite("chazhaohaoyou", true);

        GetSprite<UIButton>("yijian").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("shuaxin").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("nullmoshengren").transform.localScale = Vector3.zero;

        // The search view hides the arrows and the page label. m_nKind is left unchanged, so
        // PageMove and OnShuaXin still act on the previous tab.
        DisJianTou();
        DisPage();

        GetSprite<UIButton>("nullreq").transform.localScale = Vector3.zero;
        GetSprite<CLUILabel>("qingqiushu_Label").transform.localScale = Vector3.zero;

        GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").SeachFriend();
    }

    /// <summary>
    /// Left and up both go back one page, and right and down both go forward; ShowZuoYou and
    /// ShowShangXia decide which pair is visible.
    /// </summary>
    private void OnJianTouZuo()
    {
        GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").ToLastPage();
    }

    private void OnJianTouYou()
    {
        GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").ToNextPage();
    }

    private void OnJianTouShang()
    {
        GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").ToLastPage();
    }

    private void OnJianTouXia()
    {
        GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").ToNextPage();
    }

    public void OnShuaXin()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // Clears the list and resends the active tab's request with the current page number. It is
        // public because a successful send-all reply also calls it.
        switch (m_nKind)
        {
            case m_nHaoYou:
                GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").ClearList();
                gamelogic.SendMsg(new NetFriend.friend_View(this, m_nPageNo, m_nPageSizeForFriend));
                break;
            case m_nMoshengren:
                GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").ClearList();
                gamelogic.SendMsg(new NetFriend.friend_AddView(this));
                break;
            case m_nHaoyouqingqiu:
                GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").ClearList();
                gamelogic.SendMsg(new NetFriend.friend_ReqView(this,m_nPageNo,m_nPageSizeForReq));
                break;
        }
    }

    private void OnGuanBi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        PClose();
    }

    private void OnYiJian()
    {
        // Sends m_nMoshengrenID as it stands, which reflects only the last non-empty stranger
        // reply.
        gamelogic.SendMsg(new NetFriend.friendAddSendAll(this,m_nMoshengrenID));
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
    }
    /// <summary>
    /// Hides the vertical pair and shows left only above page 1 and right only below the last page.
    /// For example, page 2 of 3 shows both and page 3 of 3 shows left only. With m_nPageCount at 1,
    /// both are hidden. With 0, as before any reply, page 1 also ends with both hidden, since 1
    /// &gt; 1 and 1 &lt; 0 are both false.
    /// </summary>
    private void ShowZuoYou()
    {
        GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("jiantouxia").transform.localScale = Vector3.zero;
        if (m_nPageCount != 1)
        {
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
        else
        {
            GetSprite<UIButton>("jiantouzuo").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("jiantouyou").transform.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// Same rule as ShowZuoYou applied to the up and down arrows, with the left and right pair
    /// hidden instead.
    /// </summary>
    private void ShowShangXia()
    {
        GetSprite<UIButton>("jiantouzuo").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("jiantouyou").transform.localScale = Vector3.zero;
        if (m_nPageCount != 1)
        {
            if (m_nPageNo > 1)
            {
                GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.one;
            }
            else
            {
                GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.zero;
            }

            if (m_nPageNo < m_nPageCount)
            {
                GetSprite<UIButton>("jiantouxia").transform.localScale = Vector3.one;
            }
            else
            {
                GetSprite<UIButton>("jiantouxia").transform.localScale = Vector3.zero;
            }
        }
        else
        {
            GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("jiantouxia").transform.localScale = Vector3.zero;
        }

    }

    private void DisJianTou()
    {
        GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("jiantouxia").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("jiantouzuo").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("jiantouyou").transform.localScale = Vector3.zero;
    }

    private void ShowPage()
    {
        GetSprite<CLUILabel>("yama").transform.localScale = Vector3.one;

        // Shows "current/total", for example "2/5"; the values are printed as stored, with no
        // range check.
        GetSprite<CLUILabel>("yama").Text = m_nPageNo.ToString() + "/" + m_nPageCount.ToString();
    }

    private void DisPage()
    {
        GetSprite<CLUILabel>("yama").transform.localScale = Vector3.zero;
    }

    private void SetKind(int nKind)
    {
        m_nKind = nKind;
    }

    public void RevcNetFriend_friend_View(NetFriend.friend_View netAnalysis)
    {
        // Only flag 1 is acted on, and any other flag leaves the panel unchanged. This handler
        // stores the page count and builds the list but does not update the page label or arrows
        // itself; SetPage does that.
        if (netAnalysis.flag == 1)
        {
            this.m_nPageCount = netAnalysis.pageCount;
            GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").CreateList(netAnalysis);
        }
        else
        {
            return;
        }
    }

    public void RevcNetFriend_friendAddView(NetFriend.friend_AddView netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // An empty stranger reply shows nullmoshengren, clears the list and returns before
            // m_nMoshengrenID is rebuilt, so that field keeps the IDs from an earlier reply.
            if (netAnalysis.users.Length == 0)
            {
                GetSprite<UIButton>("nullmoshengren").transform.localScale = Vector3.one;
                GetSprite<CLUIList>("haoyouka_List").ClearList();
                return;
            }
            // All strangers are shown as one page, so 1/1 is set and ShowZuoYou then hides both
            // horizontal arrows.
            m_nPageNo = 1;
            m_nPageCount = 1;

            ShowPage();
            ShowZuoYou();

            GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").CreateListForMoshengren(netAnalysis);

            // IDs are copied in reply order for the batch send in OnYiJian.
            int nLength = netAnalysis.users.Length;
            m_nMoshengrenID = new int[nLength];
            for (int I = 0; I < nLength; ++I)
            {
                m_nMoshengrenID[I] = netAnalysis.users[I].friend_id;
            }
        }
        else
        {
            return;
        }
    }

    public void RevcNetFriend_friendReqView(NetFriend.friend_ReqView netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // The total comes from reqnum, separately from the rows on this page. The label is
            // rewritten before the empty check, so it updates in both cases.
            m_nReqNum = netAnalysis.reqnum;

            GetSprite<CLUILabel>("qingqiushu_Label").Text = "您一共收到" + m_nReqNum.ToString() + "条好友请求";

            // With no rows, nullreq is shown, the list is fully cleared and the page is forced to
            // 1/1, which hides both vertical arrows.
            if (netAnalysis.dataFriendReqList.Length == 0)
            {
                GetSprite<UIButton>("nullreq").transform.localScale = Vector3.one;

                GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").ClearAllList();

                m_nPageNo = 1;
                m_nPageCount = 1;
                ShowPage();
                ShowShangXia();
                  
                return;
            }
            else
            {
                GetSprite<UIButton>("nullreq").transform.localScale = Vector3.zero;
            }

            // Only a non-empty reply updates the page count taken from the server.
            this.m_nPageCount = netAnalysis.pageCount;

            GetSprite<UIForFriend_haoyouka_List>("haoyouka_List").CreateListForReq(netAnalysis);
        }
        else
        {
            return;
        }
    }

    public void RevcNetFriend_friendAddSendAll(NetFriend.friendAddSendAll netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // On success the active tab is refreshed, which also plays the click sound again.
            OnShuaXin();
        }
        else
        {
            return;
        }
    }
    /// <summary>
    /// Requests another page for the friend or request tab; the stranger tab sends nothing.
    /// m_nPageNo is not changed here; SetPage does that.
    /// </summary>
    public void PageMove(int nPageNo)
    {
        switch (m_nKind)
        {
            case m_nHaoYou:
                gamelogic.SendMsg(new NetFriend.friend_View(this, nPageNo,m_nPageSizeForFriend));
                break;
            case m_nHaoyouqingqiu:
                gamelogic.SendMsg(new NetFriend.friend_ReqView(this, nPageNo, m_nPageSizeForReq));
                break;
        }
    }

    /// <summary>
    /// Stores the page, redraws "current/total" and picks the arrow pair for the active tab:
    /// horizontal for friends and strangers, vertical for requests.
    /// </summary>
    public void SetPage(int nPage)
    {
        m_nPageNo = nPage;

        ShowPage();

        switch (m_nKind)
        {
            case m_nHaoYou:
                ShowZuoYou();
                break;
            case m_nHaoyouqingqiu:
                ShowShangXia();
                break;
            case m_nMoshengren:
                ShowZuoYou();
                break;
        }
    }

    /// <summary>
    /// Lowers the request total by one and rewrites the label. No lower bound is applied, so a call
    /// at 0 shows -1.
    /// </summary>
    public void SetReqNum()
    {
        --m_nReqNum;
        GetSprite<CLUILabel>("qingqiushu_Label").Text = "您一共收到" + m_nReqNum.ToString() + "条好友请求";
    }
    #endregion
}
