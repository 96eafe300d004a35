/*
 * Paged list panel with two modes. OnQiuRen requests a single unpaged list and shows the refresh
 * button. OnChouRen requests page m_nPageNo of another list and hides refresh. Replies come back
 * in RecvNetLaofang_ZhuaNuLiClick and RecvNetLaofang_ChouRenClick, which fill
 * ListForLaoFangZhuaNuLi. In the second mode they also store the page count and show the arrows
 * through ShowJiantou. The arrow buttons hand paging to the list, and FanYe sends the request for
 * a given page. The panel opens in the first mode.
 */
using UnityEngine;

public class UIForLaoFangZhuaNuLi : CLUIPanel1
{
    #region 
    //初始化页面为 1
    public static int m_nPageNo = 1;

    //总页数
    private int m_nPageAllCount = 0;

    /// <summary>
    /// Only ever set to 1, by OnQiuRen; OnShuaXin repeats that request only when it is 1.
    /// </summary>
    private int lastClickButton;//记录上一次的buttonFor求人还是抄人


    /// <summary>
    /// Public static flag set to 0 by OnQiuRen and 1 by OnChouRen.
    /// </summary>
    public static int IsFanYe;

    #endregion
    #region ui控件
    //控件字符串	
    protected override string sprites()
    {
        return @"
		guanbi,					guanbi,					Button;
		Item,					Item,					Item;
		ButtonShuaXin,			ButtonShuaXin,			Button;
		ButtonQiuRen,			ButtonQiuRen,			Button;
		ButtonChouRen,			ButtonChouRen,			Button;
		ListForLaoFangZhuaNuLi,	List,					List;
		ButtonYouJianTou,		ButtonYouJianTou,		Button;
		ButtonZuoJianTou,		ButtonZuoJianTou,		Button;
		label_YeMa,				label_YeMa,				Label;
		UIForLaoFangWuChouRengroup,	UIForLaoFangWuChouRengroup,		Group;
		";
    }
    //资源字符串
    protected override string resources()
    {
        // Registers the list prefab under the same key that sprites() and InitList use.
        return @"
		ListForLaoFangZhuaNuLi,		UIPrefabs/UIForlaofang/ListForLaoFangZhuaNuLi,			List;
		";
    }
    #endregion
    #region 初始化

    //初始化  
    public override void Initialize()
    {

        base.Initialize();
        InitItem();
        InitList();
        InitButton();
        // Groups are set up before OnQiuRen, because it shows an Item sprite and switches buttons.
        OnQiuRen();

    }

    void InitList()
    {
        GetSprite<CLUIList>("ListForLaoFangZhuaNuLi").SetParent(this);

        GetSprite<CLUIList>("ListForLaoFangZhuaNuLi").Initialize();

    }

    void InitItem()
    {
        GetSprite<CLUIItem>("Item").SetParent(this);

        GetSprite<CLUIItem>("Item").Initialize();

        GetSprite<CLUIItem>("Item").HideAllSprite();
    }

    void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        GetSprite<UIButton>("ButtonShuaXin").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("ButtonShuaXin").methodToInvoke = "OnShuaXin";

        GetSprite<UIButton>("ButtonQiuRen").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("ButtonQiuRen").methodToInvoke = "OnQiuRen";

        GetSprite<UIButton>("ButtonChouRen").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("ButtonChouRen").methodToInvoke = "OnChouRen";

        GetSprite<UIButton>("ButtonYouJianTou").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("ButtonYouJianTou").methodToInvoke = "OnYouJianTou";

        GetSprite<UIButton>("ButtonZuoJianTou").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("ButtonZuoJianTou").methodToInvoke = "OnZuoJianTou";
    }
    #endregion


    #region 按钮回调

    void OnShuaXin()
    {
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // When lastClickButton is not 1, a refresh press only plays the sound.
        if (lastClickButton == 1)//1表示上一次的求人点击
        {
            OnQiuRen();
        }
        else
        {
        }

    }

    //求人模式
    //点击
    void OnQiuRen()
    {
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        IsFanYe = 0;
        lastClickButton = 1;//表示上次点击求人
        GetSprite<CLUIItem>("Item").ShowSprite("QiuRen", true);
        // Arrows are hidden because the QiuRen reply has no paging, and its handler hides them
        // again.
        GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("ButtonShuaXin").transform.localScale = Vector3.one;
        gamelogic.SendMsg(new NetLaoFang.ZhuaNuLiClick(this));
    }

    //点击抄壮丁
    void OnChouRen()
    {
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        IsFanYe = 1;
        // Marks the next ChouRen reply as the first one, so that reply clears entries left from
        // the other mode.
        firstOnChouRen = true;
        GetSprite<CLUIItem>("Item").ShowSprite("ChouRen", true);
        GetSprite<UIButton>("ButtonShuaXin").transform.localScale = Vector3.zero;
        GetSprite<UIForLaoFangWuChouRengroup>("UIForLaoFangWuChouRengroup").transform.localScale = Vector3.zero;
        // Requests the stored page m_nPageNo rather than page 1; the trailing 3 is sent unchanged
        // here and in FanYe.
        gamelogic.SendMsg(new NetLaoFang.ChouRenClick(this, m_nPageNo, 3));
    }
    

    void OnGuanBi()
    {
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        PClose();
    }

    void OnYouJianTou()
    {
        // Paging goes through the list; FanYe is public so it can issue the request for a chosen
        // page.
        GetSprite<ListForLaoFangZhuaNuLi>("ListForLaoFangZhuaNuLi").ToNextPage();

    }

    void OnZuoJianTou()
    {
        GetSprite<ListForLaoFangZhuaNuLi>("ListForLaoFangZhuaNuLi").ToLastPage();

    }
    public void FanYe(int nPageNumber)
    {
        gamelogic.SendMsg(new NetLaoFang.ChouRenClick(this, nPageNumber, 3));
    }
    #endregion
    #region 引擎回调

    //用引擎接收
    public void RecvNetLaofang_ZhuaNuLiClick(NetLaoFang.ZhuaNuLiClick netAnalysis)
    {

        // A reply with a flag other than 1 changes nothing on screen.
        if (netAnalysis.flag == 1)
        {
            GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
            GetSprite<ListForLaoFangZhuaNuLi>("ListForLaoFangZhuaNuLi").CleateList(netAnalysis);
            GetSprite<UIForLaoFangWuChouRengroup>("UIForLaoFangWuChouRengroup").transform.localScale = Vector3.zero;
        }
    }
    /// <summary>
    /// Set true by OnChouRen and cleared by the first non-empty reply, so later page replies reach
    /// CleateChouRenList without a ClearList first.
    /// </summary>
    bool firstOnChouRen; //作用判断，下各自单独控制，如果是第一次重新贴一次图片。
    public void RecvNetLaofang_ChouRenClick(NetLaoFang.ChouRenClick netAnalysis)//加上分页
    {
        if (netAnalysis.flag == 1)
        {
            // The page count is stored before ShowJiantou, which compares the current page against
            // it.
            m_nPageAllCount = netAnalysis.countPage;
            ShowJiantou(netAnalysis.curPage);
            // enemyKong 0 empties the list and shows the tu group in its place.
            if (netAnalysis.enemyKong == 0)
            {
                GetSprite<ListForLaoFangZhuaNuLi>("ListForLaoFangZhuaNuLi").ClearList();
                GetSprite<UIForLaoFangWuChouRengroup>("UIForLaoFangWuChouRengroup").transform.localScale = Vector3.one;//开启undo按钮子
            }
            else
            {
                if (firstOnChouRen)
                {
                    GetSprite<ListForLaoFangZhuaNuLi>("ListForLaoFangZhuaNuLi").ClearList();
                    firstOnChouRen = false;
                }
                GetSprite<UIForLaoFangWuChouRengroup>("UIForLaoFangWuChouRengroup").transform.localScale = Vector3.zero;//关闭undo按钮子
                SetCountPage(netAnalysis.countPage);//能用写在里面，将分页内容读出来;
                GetSprite<ListForLaoFangZhuaNuLi>("ListForLaoFangZhuaNuLi").CleateChouRenList(netAnalysis);
            }
        }
    }

    void ShowJiantou(int curPage)
    {
        // With a total of 1 or 0, neither the arrows nor the page label are changed here.
        if (m_nPageAllCount > 1)
        {
            // Example with total 3: page 1 shows only the right arrow, page 2 shows both, and page
            // 3 shows only the left.
            if (curPage < m_nPageAllCount)
            {
                if (curPage == 1)//如果是第一页
                {
                    GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.one;
                    GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
                }
                else
                {
                    GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.one;
                    GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.one;
                }


            }
            if (curPage == m_nPageAllCount)
            {
                GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.one;
                GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
            }
            // Example: page 2 of 3 gives the text "2/3".
            GetSprite<SpriteText>("label_YeMa").Text = curPage.ToString() + "/" + m_nPageAllCount.ToString();
        }
    }

    public void SetCurPage(int curPage)//设置当前页
    {
        // Updates the static page used by the next OnChouRen request; the arrows react only after
        // a ChouRen reply has set a total above 1.
        m_nPageNo = curPage;
        ShowJiantou(curPage);
    }
    void SetCountPage(int countPage)//设置总页
    {
        m_nPageAllCount = countPage;

    }
    #endregion
}
