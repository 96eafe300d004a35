/// <summary>
/// Paged grid of bag cells. Each Create method clears the list and fills it from one response.
/// FlipOver appends the cells of a later page. Both paths finish with FillEmptyToList. After the
/// first container is built, the list asks its UIForBaoGuo parent for page 2. It asks for curPage +
/// 1 each time the user scrolls onto the last page. Pages therefore arrive one at a time as the
/// user scrolls.
/// </summary>
public class ListForBaoGuo : CLUIList
{
    protected override string sprites()
    {
        return "";
    }
    protected override string resources()
    {
        return @"
		UIForBaoGuo_Group,	UIPrefabs/UIForBaoGuo/UIFBaoGuo_XinXi_Group,	Group;
		";
    }
    public override void Initialize()
    {
        base.Initialize();
        // Each container holds 5 × 2 = 10 cells.
        xCountForEachContainer = 5;
        yCountForEachContainer = 2;
    }
    protected override void FirstCreatListContainer()
    {
        // Once the base builds the first container, the parent is asked for page 2.
        base.FirstCreatListContainer();
        (((UIForBaoGuo)uiParent)).SendPageScrollMsg(2);
    }
    protected override void ScrollToPage(int curPage, int pageCount)
    {
        // After the base scroll, the parent updates its page display. When curPage equals
        // pageCount, the next page is requested. For example, scrolling to page 3 of 3 requests
        // page 4.
        base.ScrollToPage(curPage, pageCount);
        (((UIForBaoGuo)uiParent)).CheckPage(curPage);
        //当前翻到最后一页的时候
        if (curPage == pageCount)
        {
            (((UIForBaoGuo)uiParent)).SendPageScrollMsg(curPage + 1);
        }
    }
    /// <summary>
    /// nKind picks the source array and the Create method; only kind 2 reads equipmentList. Cell
    /// names join the page number and the index, so page 3, index 0 gives "goods30".
    /// </summary>
    public void FlipOver(NetBaoGuo.PageScroll netAnalysis, int nKind)
    {
        switch (nKind)
        {
            case 1:
                for (int i = 0; i < netAnalysis.itemList.Length; i++)
                {
                    // Load creates the cell under this name, and each GetSprite below fetches it
                    // again by the same string.
                    Load("UIForBaoGuo_Group", "goods" + netAnalysis.pageNo + i.ToString());
                    this.GetSprite<GroupForBaoGuo>("goods" + netAnalysis.pageNo + i.ToString()).Initialize();
                    this.GetSprite<GroupForBaoGuo>("goods" + netAnalysis.pageNo + i.ToString()).Create(netAnalysis.itemList[i], netAnalysis.pageNo);
                    PutGroupToList(this.GetSprite<GroupForBaoGuo>("goods" + netAnalysis.pageNo + i.ToString()));
                }
                break;
            case 2:
                for (int i = 0; i < netAnalysis.equipmentList.Length; i++)
                {
                    Load("UIForBaoGuo_Group", "goods" + netAnalysis.pageNo + i.ToString());
                    this.GetSprite<GroupForBaoGuo>("goods" + netAnalysis.pageNo + i.ToString()).Initialize();
                    this.GetSprite<GroupForBaoGuo>("goods" + netAnalysis.pageNo + i.ToString()).Create_Zhuangbei(netAnalysis.equipmentList[i], netAnalysis.pageNo);
                    PutGroupToList(this.GetSprite<GroupForBaoGuo>("goods" + netAnalysis.pageNo + i.ToString()));
                }
                break;
            case 3:
                for (int i = 0; i < netAnalysis.itemList.Length; i++)
                {
                    Load("UIForBaoGuo_Group", "goods" + netAnalysis.pageNo + i.ToString());
                    this.GetSprite<GroupForBaoGuo>("goods" + netAnalysis.pageNo + i.ToString()).Initialize();
                    this.GetSprite<GroupForBaoGuo>("goods" + netAnalysis.pageNo + i.ToString()).Create_Jineng(netAnalysis.itemList[i], netAnalysis.pageNo);
                    PutGroupToList(this.GetSprite<GroupForBaoGuo>("goods" + netAnalysis.pageNo + i.ToString()));
                }
                break;
            case 4:

                for (int i = 0; i < netAnalysis.itemList.Length; i++)
                {
                    Load("UIForBaoGuo_Group", "goods" + netAnalysis.pageNo + i.ToString());
                    this.GetSprite<GroupForBaoGuo>("goods" + netAnalysis.pageNo + i.ToString()).Initialize();
                    this.GetSprite<GroupForBaoGuo>("goods" + netAnalysis.pageNo + i.ToString()).Create_Cailiao(netAnalysis.itemList[i], netAnalysis.pageNo);
                    PutGroupToList(this.GetSprite<GroupForBaoGuo>("goods" + netAnalysis.pageNo + i.ToString()));
                }
                break;
            default:
                break;
        }
        // Runs for every nKind, even when no cells were added.
        FillEmptyToList();
    }
    /// <summary>
    /// 根据宝物种类为List填充。
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void CreateBaowu(NetBaoGuo.main netAnalysis)
    {
        // Clearing first makes these calls replace the list. Names here omit the page number, for
        // example "goods0" and "goods1".
        ClearList();
        for (int i = 0; i < netAnalysis.itemList.Length; i++)
        {
            Load("UIForBaoGuo_Group", "goods" + i.ToString());
            this.GetSprite<GroupForBaoGuo>("goods" + i.ToString()).Initialize();
            this.GetSprite<GroupForBaoGuo>("goods" + i.ToString()).Create(netAnalysis.itemList[i], netAnalysis.pageNo);
            PutGroupToList(this.GetSprite<GroupForBaoGuo>("goods" + i.ToString()));
        }
        FillEmptyToList();
    }
    /// <summary>
    /// 根据装备种类为List填充。
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void CreateZhuangbei(NetBaoGuo.Equipment netAnalysis)
    {
        // Equipment reads equipmentList and Create_Zhuangbei, unlike the other three fill methods.
        ClearList();
        for (int i = 0; i < netAnalysis.equipmentList.Length; i++)
        {
            Load("UIForBaoGuo_Group", "goods" + i.ToString());
            this.GetSprite<GroupForBaoGuo>("goods" + i.ToString()).Initialize();
            this.GetSprite<GroupForBaoGuo>("goods" + i.ToString()).Create_Zhuangbei(netAnalysis.equipmentList[i], netAnalysis.pageNo);
            PutGroupToList(this.GetSprite<GroupForBaoGuo>("goods" + i.ToString()));
        }
        FillEmptyToList();
    }
    /// <summary>
    /// 根据技能种类为List填充。
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void CreateJineng(NetBaoGuo.Skill netAnalysis)
    {
        ClearList();
        for (int i = 0; i < netAnalysis.itemList.Length; i++)
        {
            Load("UIForBaoGuo_Group", "goods" + i.ToString());
            this.GetSprite<GroupForBaoGuo>("goods" + i.ToString()).Initialize();
            this.GetSprite<GroupForBaoGuo>("goods" + i.ToString()).Create_Jineng(netAnalysis.itemList[i], netAnalysis.pageNo);
            PutGroupToList(this.GetSprite<GroupForBaoGuo>("goods" + i.ToString()));
        }
        FillEmptyToList();
    }
    /// <summary>
    /// 根据材料种类为List填充。
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void CreateCailiao(NetBaoGuo.C_BaoGuo_Material netAnalysis)
    {
        ClearList();
        for (int i = 0; i < netAnalysis.itemList.Length; i++)
        {
            Load("UIForBaoGuo_Group", "goods" + i.ToString());
            this.GetSprite<GroupForBaoGuo>("goods" + i.ToString()).Initialize();
            this.GetSprite<GroupForBaoGuo>("goods" + i.ToString()).Create_Cailiao(netAnalysis.itemList[i], netAnalysis.pageNo);
            PutGroupToList(this.GetSprite<GroupForBaoGuo>("goods" + i.ToString()));
        }
        FillEmptyToList();
    }

    public void Shuaxin_List()
    {
        // Only refreshes the scroll list's camera; no cells are added or removed.
        scrollList.UpdateCamera();
    }
}
