/*
 * A notice panel with three tabs, each of which refills the same "list" and "TeshuText" children
 * and sets the left/right arrow buttons. Two tabs send a request through gamelogic.SendMsg, and
 * their RecvNetGongGao_* callbacks fill in the returned notices. The third tab is built locally
 * from the player's level. kindID records the active tab (0, 1 or 2), and ShowInfroOther reads it
 * to choose which list length drives paging. Throughout, a child is hidden by scaling it to
 * Vector3.zero and shown again with Vector3.one.
 */
using UnityEngine;
using System.Collections;

public class UIForGongGao : CLUIGroup
{
    /// <summary>
    /// Active tab: OnGengxinhui sets 0, OnTeshuhui sets 1 and OnZhushouhui sets 2.
    /// </summary>
    public int kindID;
    /// <summary>
    /// Thirteen 0/1 flags, one per level-gated entry; allocated in Initialize, so a tab switch
    /// before Initialize would fail.
    /// </summary>
    public int[] helperArray;
    /// <summary>
    /// Number of set flags in helperArray, recomputed by OnZhushouhui and exposed through SetCount.
    /// </summary>
    int count;
    private int curPageNo;          //当前页的页号
    /// <summary>
    /// Page total derived from the list length in ShowInfroOther.
    /// </summary>
    private int pageAllCount;

	public UIForGongGao() :
		base()
	{
	}
    /// <summary>
    /// Each row gives a child name twice and then its kind; every GetSprite name used below appears
    /// here.
    /// </summary>
    protected override string sprites()
    {
        return @"
		guanbi,		guanbi,		Button;
		Item,		Item,		Item;
		list,		list,		List;
		list_xiangxi,	list_xiangxi,	List;
		teshuhui,	teshuhui,	Button;
		gengxinhui,	gengxinhui,	Button;
		zhushouhui,	zhushouhui,	Button;
		TeshuText,	TeshuText,	Group;
		lingqu,		lingqu,		Button;
		lingquWeidadao,lingquWeidadao,Button;
		xiangxixinxi,xiangxixinxi,Button;
		di_Xiangxi,di_Xiangxi,Button;
		fanhui_xiangxi,fanhui_xiangxi,Button;
		di_Xiangxi_bantou,di_Xiangxi_bantou,Button;
		xiangxi_Content_Label,xiangxi_Content_Label,Label;
		xiangxi_Title_Label,xiangxi_Title_Label,Label;
		ButtonYouJianTou,	ButtonYouJianTou,	Button;
		ButtonZuoJianTou,	ButtonZuoJianTou,	Button;
		";
    }
    protected override string resources()
    {
        return string.Empty;
    }

    // Use this for initialization
    public override void Initialize()
    {
		PlayFadeInAni ();
		AudioManager_SoundEffect.Instance.OnPlay("ASgears_ui_down");

		// helperArray must exist before any tab handler runs, so it is allocated right after the
		// base setup.
		base.Initialize();
        helperArray = new int[13];
        // The detail list starts hidden at zero scale.
        GameObject.Find("list_xiangxi").transform.localScale = Vector3.zero;
        InitItem();
        InitButton();
        InitList();
    }

	public void PClose(){
		// The coroutine destroys the panel later, so PClose returns immediately.
		StartCoroutine (PlayFadeOutAni());
		Resources.UnloadUnusedAssets ();
	}

	private void PlayFadeInAni(){
		this.animation.Play ("PanelFadeInAni");
	}

	IEnumerator PlayFadeOutAni(){
		this.animation.Play ("PanelFadeOutAni");
		AudioManager_SoundEffect.Instance.OnPlay("ASgears_ui_up");
		// The wait lets the fade-out animation play before the GameObject is destroyed.
		yield return new WaitForSeconds(0.67f);
		Destroy (this.gameObject);
	}

    /// <summary>
    /// Maps tab 1 to the level-based tab and tab 0 to the server tab of kind 1; any other number
    /// does nothing.
    /// </summary>
    public void hitTab(int tabNum)
    {
        if (tabNum == 1)
        {
            OnZhushouhui();
        }
        if (tabNum == 0)
        {
            OnTeshuhui();

        }


    }




    private void InitList()
    {
        GetSprite<CLUIList>("list").Initialize();
        GetSprite<CLUIList>("list").SetParent(this);
    }


    private void InitItem()
    {
        GetSprite<CLUIItem>("Item").SetParent(this);
        GetSprite<CLUIItem>("Item").Initialize();
    }



    public void setKind(int _kind)
    {
        kindID = _kind;
    }

    /// <summary>
    /// Returns kindID.
    /// </summary>
    public int SetKind()
    {
        return kindID;
    }

    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
        GetSprite<UIButton>("teshuhui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("teshuhui").methodToInvoke = "OnTeshuhui";
        GetSprite<UIButton>("gengxinhui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("gengxinhui").methodToInvoke = "OnGengxinhui";
        GetSprite<UIButton>("zhushouhui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("zhushouhui").methodToInvoke = "OnZhushouhui";

        GetSprite<UIButton>("ButtonYouJianTou").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("ButtonYouJianTou").methodToInvoke = "OnYouJianTou";
        GetSprite<UIButton>("ButtonZuoJianTou").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("ButtonZuoJianTou").methodToInvoke = "OnZuoJianTou";
    }

    private void OnYouJianTou()
    {

        // The list does the paging itself; this panel only forwards the arrow presses.
        GetSprite< UIListForGongGao>("list").ToNextPage();
    }

    private void OnZuoJianTou()
    {

        GetSprite<UIListForGongGao>("list").ToLastPage();
    }

    /// <summary>
    /// Updates arrows for a fixed total of three pages.
    /// </summary>
    public void ShowInfro(int nPageNo)
    {
        curPageNo = nPageNo;
        showJianTou(curPageNo, 3);
    }

    /// <summary>
    /// Kind 1 uses SetTeshuLength and kind 0 uses SetGengxinLength; for kind 2 only curPageNo
    /// changes.
    /// </summary>
    public void ShowInfroOther(int nPageNo)
    {

        curPageNo = nPageNo;
        if (kindID == 1)
        {
            pageAllCount = GetSprite<UIListForGongGao>("list").SetTeshuLength();
            // Integer division at five entries per page, plus one; for example, a length of 7
            // gives 7 / 5 + 1 = 2 pages, and 0 gives 1.
            pageAllCount = pageAllCount / 5 + 1;
            showJianTou(curPageNo, pageAllCount);
        }


        if (kindID == 0)
        {
            pageAllCount = GetSprite<UIListForGongGao>("list").SetGengxinLength();
            pageAllCount = pageAllCount / 5 + 1;
            showJianTou(curPageNo, pageAllCount);
        }
    }
    public void PageOver(int nPageNo)
    {
        if (nPageNo <= 3)
        {
        }

    }

    public void PageOverOther(int nPageNo)
    {
        if (nPageNo <= pageAllCount)
        {
            GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// Shows the left arrow unless on page 1, and the right arrow unless on or past the last page;
    /// for example, with 3 pages, page 1 shows right only, page 2 shows both and page 3 shows left
    /// only.
    /// </summary>
    public void showJianTou(int nPageNo, int nPageCount)
    {

        // A single page needs no arrows, so both are hidden in the else branch.
        if (nPageCount != 1)
        {
            if (nPageNo == 1)
            {
                GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.one;
            }

            if (nPageNo > 1 && nPageNo < nPageCount)
            {
                GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.one;
                GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.one;
            }

            // When nPageCount is below 1, page 1 also matches here, and this later block sets the
            // final state.
            if (nPageNo >= nPageCount)
            {
                GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.one;
                GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
            }
        }
        else
        {
            GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
        }
    }



    private void OnZhushouhui()
    {
        // The server tabs' claim and detail buttons do not apply to this tab, so they are hidden
        // first.
        GetSprite<UIButton>("lingqu").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("lingquWeidadao").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("xiangxixinxi").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("fanhui_xiangxi").transform.localScale = Vector3.zero;
        GetSprite<CLUIItem>("Item").ShowSprite("zhushou", true);
        setKind(2);
        GetSprite<UIListForGongGao>("list").ClearList();
        // The flags are reset because helperArray outlives tab switches, and a lower level must
        // not keep old flags.
        for (int i = 0; i < 13; i++)
        {
            helperArray[i] = 0;
        }
        // Thresholds are cumulative; for example, level 25 sets indices 0 through 7.
        if (GamePlayer.Instance.users.level >= 10)
        {
            helperArray[0] = 1;
            helperArray[1] = 1;
        }
        if (GamePlayer.Instance.users.level >= 11)
        {
            helperArray[2] = 1;
        }
        if (GamePlayer.Instance.users.level >= 20)
        {
            helperArray[3] = 1;
        }
        if (GamePlayer.Instance.users.level >= 22)
        {
            helperArray[4] = 1;
        }
        if (GamePlayer.Instance.users.level >= 24)
        {
            helperArray[5] = 1;
        }
        if (GamePlayer.Instance.users.level >= 25)
        {
            helperArray[6] = 1;
            helperArray[7] = 1;
        }
        if (GamePlayer.Instance.users.level >= 30)
        {
            helperArray[8] = 1;
        }
        if (GamePlayer.Instance.users.level >= 32)
        {
            helperArray[9] = 1;
            helperArray[10] = 1;
        }
        if (GamePlayer.Instance.users.level >= 33)
        {
            helperArray[11] = 1;
        }
        if (GamePlayer.Instance.users.level >= 40)
        {
            helperArray[12] = 1;
        }

        // Counts the set flags; level 25 gives count 8.
        count = 0;
        for (int i = 0; i < 13; i++)
        {
            if (helperArray[i] == 1)
            { count++; }
            else { continue; }

        }

        // helperArray and count are filled before CreatZhuShou runs, so anything reading them
        // through the public field or SetCount sees current values.
        GetSprite<UIListForGongGao>("list").CreatZhuShou();

        // Five entries per page: a count up to 5 moves to page 1, 6 to 10 moves to page 2, and
        // more than 10 moves to page 3, with the arrows set to match each page.
        if (count <= 5)
        {
            GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.one;
            GetSprite<UIListForGongGao>("list").MoveTo(1);
        }
        else if (count > 5 && count <= 10)
        {
            GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.one;
            GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.one;
            GetSprite<UIListForGongGao>("list").MoveTo(2);
        }
        else
        {
            GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.one;
            GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
            GetSprite<UIListForGongGao>("list").MoveTo(3);
        }

    }

    /// <summary>
    /// Returns count.
    /// </summary>
    public int SetCount()
    {
        return count;
    }

    private void OnTeshuhui()
    {
        GetSprite<CLUIItem>("Item").ShowSprite("teshu", true);
        // kindID is set before the request is built, so the message carries 1.
        setKind(1);
        this.gamelogic.SendMsg(new NetGongGao.GetCurStatusTeShu(this, kindID));

    }

    /// <summary>
    /// Handles the reply to OnTeshuhui. With flag 1 and at least one notice, the first notice fills
    /// the TeshuText title and body and the list is built from the reply. Any other outcome
    /// restores the empty state: the fixed title text, an empty body, a cleared list and hidden
    /// buttons.
    /// </summary>
    public void RecvNetGongGao_GetCurStatusTeShu(NetGongGao.GetCurStatusTeShu netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            if (netAnalysis.sys_notice.Length > 0)
            {
                GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = netAnalysis.sys_notice[0].title;
                GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<SpriteText>().Text = netAnalysis.sys_notice[0].content;
                GetSprite<UIListForGongGao>("list").CreatTeShu(netAnalysis);
                
                // is_att is checked only on the first notice; this branch shows the claim button
                // but never hides it.
                if (netAnalysis.sys_notice[0].is_att == 1)
                {
                    GetSprite<UIButton>("lingqu").transform.localScale = Vector3.one;
                }

                // Six or more notices exceed one five-entry page, so only the right arrow is
                // shown.
                if (netAnalysis.sys_notice.Length >= 6)
                {
                    GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
                    GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.one;
                }
                else
                {
                GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
                }
            }
            else
            {
                GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
                GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "暂无公告!";
                GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<SpriteText>().Text = string.Empty;
                GetSprite<UIListForGongGao>("list").ClearList();
                GetSprite<UIButton>("lingqu").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("lingquWeidadao").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("xiangxixinxi").transform.localScale = Vector3.zero;
            }
        }
        else
        {
            GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
            GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "暂无公告!";
            GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<SpriteText>().Text = string.Empty;
            GetSprite<UIButton>("lingqu").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("lingquWeidadao").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("xiangxixinxi").transform.localScale = Vector3.zero;
            GetSprite<UIListForGongGao>("list").ClearList();
        }
    }

    private void OnGengxinhui()
    {
        GetSprite<CLUIItem>("Item").ShowSprite("gengxin", true);
        setKind(0);
        // kindID is 0 here, so the update request carries kind 0.
        this.gamelogic.SendMsg(new NetGongGao.GetCurStatusGengXin(this, kindID));
    }

    /// <summary>
    /// Same flow as RecvNetGongGao_GetCurStatusTeShu, but the list is built with CreatGengXin.
    /// </summary>
    public void RecvNetGongGao_GetCurStatusGengXin(NetGongGao.GetCurStatusGengXin netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            if (netAnalysis.sys_notice.Length > 0)
            {
                GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = netAnalysis.sys_notice[0].title;
                GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<SpriteText>().Text = netAnalysis.sys_notice[0].content;
                GetSprite<UIListForGongGao>("list").CreatGengXin(netAnalysis);
                if (netAnalysis.sys_notice[0].is_att == 1)
                {
                    GetSprite<UIButton>("lingqu").transform.localScale = Vector3.one;
                }
                if (netAnalysis.sys_notice.Length >= 6)
                {
                    GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
                    GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.one;
                }
                else
                {
                    GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
                    GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
                }
            }
            else
            {
                GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
                GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "暂无公告!";
                GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<SpriteText>().Text = string.Empty;
                GetSprite<UIListForGongGao>("list").ClearList();
                GetSprite<UIButton>("lingqu").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("lingquWeidadao").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("xiangxixinxi").transform.localScale = Vector3.zero;
            }
        }
        else
        {
            GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
            GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("biaoti").GetComponent<SpriteText>().Text = "暂无公告!";
            GetSprite<UITextGroupForGongGao>("TeshuText").transform.FindChild("neirong").GetComponent<SpriteText>().Text = string.Empty;
            GetSprite<UIButton>("lingqu").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("lingquWeidadao").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("xiangxixinxi").transform.localScale = Vector3.zero;
            GetSprite<UIListForGongGao>("list").ClearList();
        }
    }

    /// <summary>
    /// Plays the click sound, then closes through PClose so the fade-out and asset unload still
    /// run.
    /// </summary>
    private void OnGuanBi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        PClose();
    }

}
