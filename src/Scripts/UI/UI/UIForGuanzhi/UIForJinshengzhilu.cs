using UnityEngine;

/// <summary>
/// Career-path panel that lists every rank page by page. Initialize binds the close and paging
/// buttons, sets up the list with this panel as its parent, starts at page 1 with the Up button
/// hidden, and requests the path from the server. The reply builds the list. The Up and Down
/// buttons change the page counter, scroll the list and update the arrows through SetPage. The list
/// also calls SetPage when it scrolls.
/// </summary>
public class UIForJinshengzhilu : CLUIPanel1 {
    protected override string sprites() {
        return @"
		GuanzhiList,		GuanzhiList,		List;
		guanbi,				guanbi,				Button;
		Btn_Up,				Btn_Up,				Button;
		Btn_Down,			Btn_Down,			Button;
		";
    }

    protected override string resources() {
        return string.Empty;
    }

    /// <summary>
    /// m_nPageNo is the 1-based page currently shown.
    /// </summary>
    int m_nPageNo;
    public override void Initialize() {
        base.Initialize();
        InitButton();
        InitList();
        m_nPageNo = 1;
        // The first page has nothing above it, so Up starts hidden.
        GetSprite<UIButton>("Btn_Up").transform.localScale = Vector3.zero;
        gamelogic.SendMsg(new NetGuanzhi.CareerPath(this));
    }

    void InitButton() {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "Onguanbi";
        GetSprite<UIButton>("Btn_Up").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Up").methodToInvoke = "OnBtn_Up";
        GetSprite<UIButton>("Btn_Down").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Down").methodToInvoke = "OnBtn_Down";
    }

    void InitList() {
        GetSprite<UIForGuanzhiList>("GuanzhiList").Initialize();
        GetSprite<UIForGuanzhiList>("GuanzhiList").SetParent(this);
    }

    public void RecvNetGuanzhi_CareerPath(NetGuanzhi.CareerPath netAnaysis)
    {
        GetSprite<UIForGuanzhiList>("GuanzhiList").CreateGuanzhiList(netAnaysis);
    }

    void OnBtn_Up()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        m_nPageNo--;
        GetSprite<UIForGuanzhiList>("GuanzhiList").ToLastPage();
        SetPage(m_nPageNo);
    }

    void OnBtn_Down()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        m_nPageNo++;
        GetSprite<UIForGuanzhiList>("GuanzhiList").ToNextPage();
        SetPage(m_nPageNo);
    }

    /// <summary>
    /// The arrows are hidden at the ends, with page 5 treated as the last page. On page 1 only Up
    /// is hidden and on page 5 only Down is hidden; any other page shows both. For example, moving
    /// from page 4 to page 5 hides Down, and moving back to page 4 shows it again.
    /// </summary>
    public void SetPage(int nCurpage)
    {
        m_nPageNo = nCurpage;
        if (m_nPageNo == 1 || m_nPageNo == 5)
        {
            if (m_nPageNo == 1 )
            {
                GetSprite<UIButton>("Btn_Up").transform.localScale = Vector3.zero;
            } 
            if(m_nPageNo == 5)
            {
                GetSprite<UIButton>("Btn_Down").transform.localScale = Vector3.zero;
            }
        }
        else
        {
            GetSprite<UIButton>("Btn_Up").transform.localScale = Vector3.one;
            GetSprite<UIButton>("Btn_Down").transform.localScale = Vector3.one;
        }
    }

    void Onguanbi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        PClose();
    }
}
