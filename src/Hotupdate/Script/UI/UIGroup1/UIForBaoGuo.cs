/*
 * A paged bag panel that lists items in four categories and lets the player page through each one.
 * Initialize binds the child sprites and buttons and then selects category 1, which sends the
 * first network request. Each category button stores its kind id in m_nkindId, sends a request and
 * toggles the maichu button. The matching Revc handler stores the page count, redraws the page
 * label and arrows through CheckPage, and fills the ListForBaoGuo list. Page turns go through the
 * list, and SendPageScrollMsg requests a page with the stored kind id. The reply comes back
 * through RevcNetBaoguo_PageScroll.
 */
using System.Collections.Generic;
using UnityEngine;
using NetBaoGuo;




public class UIForBaoGuo : CLUIPanel1

{

    /// <summary>
    /// Set to 1 by OnBaowu1, 2 by OnZhuangbei1, 3 by OnJineng1 and 4 by OnCailiao1.
    /// SendPageScrollMsg and FlipOver read it, so page turns stay in the selected category.
    /// </summary>
    public int m_nkindId;//包含包裹类型
    public int m_nPageNo;//包裹第几页
    /// <summary>
    /// Overwritten by every flag-1 reply. A flag-2 reply leaves the previous value in place.
    /// </summary>
    public int m_nPageCount;//包裹总共几页
        

    /// <summary>
    /// Each row's first column is the key passed to GetSprite, and the third column matches the
    /// type it is fetched as.
    /// </summary>
    protected override string sprites() { return @"
		Item,			Item,			Item;
		List,			baowulist,		List;
		guanbi,			guanbi,			Button;
		jiantouzuo,		jiantouzuo,		Button;
		jiantouyou,		jiantouyou,		Button;
		maichu,			maichu,			Button;
		shangcheng,		shangcheng,		Button;
		baowu1,			baowu1,			Button;
		cailiao1,		cailiao1,		Button;
		jineng1,		jineng1,		Button;
		zhuangbei1,		zhuangbei1,		Button;
		yehao,			yehao,			Label;
		yuanbaoshu,		yuanbaoshu,		Label;
		qianbishu,		qianbishu,		Label;
		"; }
	/// <summary>
	/// The first column is the key used by Load and GetSprite in OnMaiChu and Goumai_Yaoshi. The
	/// second column is the prefab path.
	/// </summary>
	protected override string resources() { return @"
		UIForBaoGuo_queding_Group,		UIPrefabs/UIForBaoGuo/UIForBaoGuo_queding_Group,		Group;
		UIForBaoGuo_queding_goumai_Group,		UIPrefabs/UIForBaoGuo/UIForBaoGuo_queding_goumai_Group,		Group;
		"; }
   
    /// <summary>
    /// base.Initialize runs first so the sprites exist. Item and the buttons are set up before
    /// OnBaowu1, because OnBaowu1 calls ShowSprite on Item and sends the opening request.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
        InitItem();
        InitButton();
        InitList();
        OnBaowu1();
    }

    private void InitList()
    {
        GetSprite < CLUIList > ("List").SetParent(this);
        GetSprite < CLUIList > ("List").Initialize();
    }

    private void InitItem()
    {
        GetSprite<CLUIItem>("Item").SetParent(this);
        GetSprite<CLUIItem>("Item").Initialize();
        // Everything on Item starts hidden, so the category handlers choose which part shows
        // through ShowSprite.
        GetSprite<CLUIItem>("Item").HideAllSprite();
    }

    private void InitButton()
    {
        // The buttons find their handlers by a method name string on this panel. Renaming a
        // handler such as OnGuanBi needs the matching string changed too.
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
        GetSprite<UIButton>("jiantouzuo").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jiantouzuo").methodToInvoke = "OnJianTouZuo";
        GetSprite<UIButton>("jiantouyou").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jiantouyou").methodToInvoke = "OnJianTouYou";
        GetSprite<UIButton>("maichu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("maichu").methodToInvoke = "OnMaiChu";
        GetSprite<UIButton>("shangcheng").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shangcheng").methodToInvoke = "OnShangCheng";
        GetSprite<UIButton>("zhuangbei1").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("zhuangbei1").methodToInvoke = "OnZhuangbei1";
        GetSprite<UIButton>("cailiao1").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("cailiao1").methodToInvoke = "OnCailiao1";
        GetSprite<UIButton>("jineng1").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jineng1").methodToInvoke = "OnJineng1";
        GetSprite<UIButton>("baowu1").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("baowu1").methodToInvoke = "OnBaowu1";
        

    }





    private void OnGuanBi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // The main screen label is refreshed before the panel closes, so it reflects any changes
        // made in the bag.
        SetUIMainLabel();
        PClose();
    }
	
    private void OnJianTouZuo()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GetSprite<ListForBaoGuo>("List").ToLastPage();
    }


	//下一页 
	public void OnJianTouYou()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GetSprite<ListForBaoGuo>("List").ToNextPage();
	}
	/// <summary>
	/// Only page numbers up to m_nPageCount are sent. With 3 pages, a request for page 4 is dropped
	/// without a message.
	/// </summary>
	public void SendPageScrollMsg(int nPageNo)
	{
        if (nPageNo <= m_nPageCount)
        {
            gamelogic.SendMsg(new NetBaoGuo.PageScroll(this, m_nkindId, nPageNo));
        }
    }
	

	 //卖出 
    void OnMaiChu()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // The popup group must be loaded before GetSprite can find it. It is then initialized and
        // filled in that order.
        Load("UIForBaoGuo_queding_Group");
        GetSprite<UIForBaoGuo_queding_Group>("UIForBaoGuo_queding_Group").Initialize();
        GetSprite<UIForBaoGuo_queding_Group>("UIForBaoGuo_queding_Group").Set_Info();
    }

    void OnShangCheng()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        SetUIMainLabel();
        // Unity's SendMessage calls OnShop by name on the components of the parent's GameObject.
        // By default it reports an error if none of them has that method.
        this.uiParent.gameObject.SendMessage("OnShop");   
    }

    void SetUIMainLabel()
    {
        // FindWithTag returns null when nothing has the tag. Both null checks let the label
        // refresh be skipped when the main UI is absent.
        GameObject main = GameObject.FindWithTag("UIMain");
        if (main != null)
        {
            UIMainForMyCountry mainCountry = main.GetComponent<UIMainForMyCountry>();
            if (mainCountry != null)
            {
                mainCountry.SetLabel();
            }
        }
    }

    public void OnBaowu1()
    {
        // The kind id is set before the request, so a later page turn asks for this category.
        // maichu is shown only for kind 2 and is hidden for kinds 1, 3 and 4.
        m_nkindId = 1;
        GetSprite<CLUIItem>("Item").ShowSprite("baowu", true);
        gamelogic.SendMsg(new NetBaoGuo.main(this));
        GetSprite<UIButton>("maichu").transform.localScale = Vector3.zero;//设置不可见;
    }

    public void OnZhuangbei1()
    {
        m_nkindId = 2;
        GetSprite<CLUIItem>("Item").ShowSprite("zhuangbei", true);
        gamelogic.SendMsg(new NetBaoGuo.Equipment(this));
        GetSprite<UIButton>("maichu").transform.localScale = Vector3.one;//设置可见;
    }

    public void OnJineng1()
    {
        m_nkindId = 3;
        GetSprite<CLUIItem>("Item").ShowSprite("jineng", true);
        gamelogic.SendMsg(new NetBaoGuo.Skill(this));
        GetSprite<UIButton>("maichu").transform.localScale = Vector3.zero;//设置不可见;
    }

    public void OnCailiao1()
    {
        m_nkindId = 4;
        GetSprite<CLUIItem>("Item").ShowSprite("cailiao", true);
        gamelogic.SendMsg(new NetBaoGuo.C_BaoGuo_Material(this));
        GetSprite<UIButton>("maichu").transform.localScale = Vector3.zero;//设置不可见;
    }

    

    /* 包裹翻页接受响应信息 */
    public void RevcNetBaoguo_PageScroll(NetBaoGuo.PageScroll netAnalysis)
    {
        // Only flag 1 is handled, and any other flag leaves the list and page count untouched.
        if (netAnalysis.flag == 1)
        {
            m_nPageCount = netAnalysis.pageCount;
            GetSprite<ListForBaoGuo>("List").FlipOver(netAnalysis,m_nkindId);
        }
    }
    

    /// <summary>
    /// Hiding uses a zero scale. With 3 pages, page 1 shows "1/3" with the left arrow hidden, and
    /// page 3 hides the right arrow. With 1 page, both arrows are hidden.
    /// </summary>
    public void CheckPage(int pageNo)
    {
        GetSprite<SpriteText>("yehao").Text = pageNo.ToString() + "/" + m_nPageCount.ToString();

        //设置上一页按钮和下一页按钮;
        if (pageNo == 1)
        {
            GetSprite<UIButton>("jiantouzuo").transform.localScale = Vector3.zero;
        }
        else
        {
            GetSprite<UIButton>("jiantouzuo").transform.localScale = Vector3.one;
        }
        if (pageNo == m_nPageCount)
        {
            GetSprite<UIButton>("jiantouyou").transform.localScale = Vector3.zero;
        }
        else
        {
            GetSprite<UIButton>("jiantouyou").transform.localScale = Vector3.one;
        }
    }
	
    /*宝物接受响应信息*/
    public void RevcNetBaoguo_main(NetBaoGuo.main netAnalysis)
    {
        // Flag 1 fills the page. Flag 2 empties the list and shows "1/1" without changing
        // m_nPageCount or the arrows.
        if (netAnalysis.flag == 1)
        {
            m_nPageCount = netAnalysis.pageCount;
            CheckPage(netAnalysis.pageNo);
            // Only the kind-1 reply refreshes the coin and gold labels. The other categories leave
            // them as they were.
            GetSprite<SpriteText>("qianbishu").Text = netAnalysis.curCoin.ToString();
            GetSprite<SpriteText>("yuanbaoshu").Text = netAnalysis.curGold.ToString();
            GetSprite<ListForBaoGuo>("List").CreateBaowu(netAnalysis);
        }
        else if (netAnalysis.flag == 2)
        {
            GetSprite<CLUIList>("List").ClearList();
            GetSprite<SpriteText>("yehao").Text = "1/1";
        }
    }

    /*装备接受响应信息*/
    public void RevcNetBaoguo_equipment(NetBaoGuo.Equipment netAnalysis)
    {
        // Same flag handling as RevcNetBaoguo_main, but without the currency labels. The list is
        // filled by CreateZhuangbei.
        if (netAnalysis.flag == 1)
        {
            m_nPageCount = netAnalysis.pageCount;
            CheckPage(netAnalysis.pageNo);
            GetSprite<ListForBaoGuo>("List").CreateZhuangbei(netAnalysis);
        }
        else if (netAnalysis.flag == 2)
        {
            GetSprite<CLUIList>("List").ClearList();
            GetSprite<SpriteText>("yehao").Text = "1/1";
        }
    }

    /*技能接受响应信息*/
    public void RevcNetBaoguo_skill(NetBaoGuo.Skill netAnalysis)
    {
        // Same flag handling as the equipment reply. The list is filled by CreateJineng.
        if (netAnalysis.flag == 1)
        {
            m_nPageCount = netAnalysis.pageCount;
            CheckPage(netAnalysis.pageNo);
            GetSprite<ListForBaoGuo>("List").CreateJineng(netAnalysis);
        }
        else if (netAnalysis.flag == 2)
        {
            GetSprite<CLUIList>("List").ClearList();
            GetSprite<SpriteText>("yehao").Text = "1/1";
        }
    }

    /*材料接受响应信息*/
    public void RevcNetBaoguo_Material(NetBaoGuo.C_BaoGuo_Material netAnalysis)
    {
        // Same flag handling as the other category replies. The list is filled by CreateCailiao.
        if (netAnalysis.flag == 1)
        {
            m_nPageCount = netAnalysis.pageCount;
            CheckPage(netAnalysis.pageNo);
            GetSprite<ListForBaoGuo>("List").CreateCailiao(netAnalysis);
        }
        else if (netAnalysis.flag == 2)
        {
            GetSprite<CLUIList>("List").ClearList();
            GetSprite<SpriteText>("yehao").Text = "1/1";
        }
    }

    public void Goumai_Yaoshi(NetBaoGuo.C_BoxOpen netAnalysis)
    {
        // Loads the purchase popup on demand, then initializes it. It passes the whole C_BoxOpen
        // reply together with that reply's m_nPageNo, not this panel's page field.
        Load("UIForBaoGuo_queding_goumai_Group");
        GetSprite<UIForBaoGuo_queding_goumai_Group>("UIForBaoGuo_queding_goumai_Group").Initialize();
        GetSprite<UIForBaoGuo_queding_goumai_Group>("UIForBaoGuo_queding_goumai_Group").Set_Info(netAnalysis,netAnalysis.m_nPageNo);
    }

}
