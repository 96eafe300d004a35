/*
 * Paged scroll list for the friend screen. SetList sets the grid layout for a tab, then one of the
 * Create methods fills it with friend cards, moshengren cards or request rows; a first page clears
 * the list and later pages append. The server page count kept here lets ScrollToPage ask the
 * UIForFriend parent for the next page whenever the user reaches the last loaded one. SeachFriend
 * swaps in the search panel, and RemoveChaZhao removes it.
 */
using UnityEngine;

public class UIForFriend_haoyouka_List : CLUIList
{
    /// <summary>
    /// Total pages reported by the server; it is set only when a reply holds at least one entry.
    /// </summary>
    private int m_nPageCount;
    private int m_nKind;
    /// <summary>
    /// 1 while the search panel is loaded; this keeps RemoveChaZhao from destroying the panel
    /// twice.
    /// </summary>
    private int m_nFlag;
    public UIForFriend_haoyouka_List()
    {
    }
    protected override string sprites()
    {
        return string.Empty;
    }
    protected override string resources()
    {
        return @"
		UIForFriend_Haoyouka_Group,			UIPrefabs/UIForFriend/UIForFriend_Haoyouka_Group,		Group;
		UIForFriend_Qingqiu_Group,			UIPrefabs/UIForFriend/UIForFriend_Qingqiu_Group,		Group;
		UIForFriend_chazhao_Group,			UIPrefabs/UIForFriend/UIForFriend_chazhao_Group,		Group;
		";
    }
    /// <summary>
    /// Once the first container exists, page 2 is requested up front when the server reports more
    /// than one page, and the page indicator is set to 1.
    /// </summary>
    protected override void FirstCreatListContainer()
    {
        base.FirstCreatListContainer();
        if (m_nPageCount > 1)
        {
            ((UIForFriend)(uiParent)).PageMove(2);
        }
        ((UIForFriend)(uiParent)).SetPage(1);
    }
    /// <summary>
    /// Example: the server reports 3 pages and 2 are loaded; reaching page 2 makes the list call
    /// PageMove(3). Once every page is loaded, pageCount is no longer below m_nPageCount and
    /// nothing more is requested.
    /// </summary>
    protected override void ScrollToPage(int curPage, int pageCount)
    {
        base.ScrollToPage(curPage, pageCount);
        ((UIForFriend)(uiParent)).SetPage(curPage);
        if (pageCount < m_nPageCount)
        {
            if (curPage == pageCount)
            {
                ((UIForFriend)(uiParent)).PageMove(curPage + 1);
            }
        }
        else
        {
        }
    }
    public override void Initialize()
    {
        base.Initialize();
    }
    /// <summary>
    /// Kind 1 is a horizontal 4 by 2 card grid, kind 2 is a vertical column of 4 rows, and kind 3
    /// holds one container and keeps the current orientation. Any other value changes nothing.
    /// </summary>
    public void SetList(int nKind)
    {
        m_nKind = nKind;
        switch (nKind)
        {
            case 1:
                xCountForEachContainer = 4;
                yCountForEachContainer = 2;
                GetComponent<CLScrollList>().viewableArea = new Vector2(760, 180);
                GetComponent<CLScrollList>().containerSize = new Vector2(142, 173);
                GetComponent<CLScrollList>().orientation = UIScrollList.ORIENTATION.HORIZONTAL;
                break;
            case 2:
                xCountForEachContainer = 1;
                yCountForEachContainer = 4;
                GetComponent<CLScrollList>().viewableArea = new Vector2(820, 340);
                GetComponent<CLScrollList>().containerSize = new Vector2(826, 59);
                GetComponent<CLScrollList>().orientation = UIScrollList.ORIENTATION.VERTICAL;
                break;
            case 3:
                xCountForEachContainer = 1;
                yCountForEachContainer = 1;
                GetComponent<CLScrollList>().viewableArea = new Vector2(907, 389);
                GetComponent<CLScrollList>().containerSize = new Vector2(826, 59);
                break;
        }
    }
    /// <summary>
    /// Page 1 clears the list; later pages append. Sprite keys join the page number and the index,
    /// so page 2 entry 3 is friend23.
    /// </summary>
    public void CreateList(NetFriend.friend_View netAnalysis)
    {
        if (netAnalysis.pageNo == 1)
        {
            ClearList();
        }
        for (int i = 0; i < netAnalysis.dataFriendList.Length; i++)
        {
            m_nPageCount = netAnalysis.pageCount;
            // The key is built again for every call below, so it has to stay identical in each
            // one.
            Load("UIForFriend_Haoyouka_Group", "friend" + netAnalysis.pageNo.ToString() + i.ToString());
            GetSprite<UIForFriend_haoyouka_Group>("friend" + netAnalysis.pageNo.ToString() + i.ToString()).Initialize();
            GetSprite<UIForFriend_haoyouka_Group>("friend" + netAnalysis.pageNo.ToString() + i.ToString()).CreateFriend(netAnalysis.dataFriendList[i]);
            GetSprite<UIForFriend_haoyouka_Group>("friend" + netAnalysis.pageNo.ToString() + i.ToString()).SetButton(1);
            PutGroupToList(GetSprite<UIForFriend_haoyouka_Group>("friend" + netAnalysis.pageNo.ToString() + i.ToString()));
        }
        FillEmptyToList();
    }
    /// <summary>
    /// Always clears the list, because this result is not paged; its cards get kind 2.
    /// </summary>
    public void CreateListForMoshengren(NetFriend.friend_AddView netAnalysis)
    {
        ClearList();
        for (int i = 0; i < netAnalysis.users.Length; i++)
        {
            Load("UIForFriend_Haoyouka_Group", "Addfriend" + i.ToString());
            GetSprite<UIForFriend_haoyouka_Group>("Addfriend" + i.ToString()).Initialize();
            GetSprite<UIForFriend_haoyouka_Group>("Addfriend" + i.ToString()).CreateFriend(netAnalysis.users[i]);
            GetSprite<UIForFriend_haoyouka_Group>("Addfriend" + i.ToString()).SetButton(2);
            PutGroupToList(GetSprite<UIForFriend_haoyouka_Group>("Addfriend" + i.ToString()));
        }
        FillEmptyToList();
    }
    /// <summary>
    /// Works like CreateList, but makes request rows keyed friendReq plus the page and index, and
    /// reads page instead of pageNo.
    /// </summary>
    public void CreateListForReq(NetFriend.friend_ReqView netAnalysis)
    {
        if (netAnalysis.page == 1)
        {
            ClearList();
        }
        for (int i = 0; i < netAnalysis.dataFriendReqList.Length; i++)
        {
            m_nPageCount = netAnalysis.pageCount;
            Load("UIForFriend_Qingqiu_Group", "friendReq" + netAnalysis.page.ToString() + i.ToString());
            GetSprite<UIForFriend_Qingqiu_Group>("friendReq" + netAnalysis.page.ToString() + i.ToString()).Initialize();
            GetSprite<UIForFriend_Qingqiu_Group>("friendReq" + netAnalysis.page.ToString() + i.ToString()).CreateReq(netAnalysis.dataFriendReqList[i]);
            PutGroupToList(GetSprite<UIForFriend_Qingqiu_Group>("friendReq" + netAnalysis.page.ToString() + i.ToString()));
        }
        FillEmptyToList();
    }
    public void ClearAllList()
    {
        ClearList();
    }
    /// <summary>
    /// Clears the list before loading the search panel, so no cards remain under it.
    /// </summary>
    public void SeachFriend()
    {
        m_nFlag = 1;
        ClearList();
        Load("UIForFriend_chazhao_Group");
        GetSprite<CLUIGroup>("UIForFriend_chazhao_Group").Initialize();
    }
    /// <summary>
    /// Does nothing unless SeachFriend ran since the last removal.
    /// </summary>
    public void RemoveChaZhao()
    {
        if (m_nFlag == 1)
        {
            m_nFlag = 0;
            GetSprite<UIForFriend_chazhao_Group>("UIForFriend_chazhao_Group").DestroyMySelf();
        }
    }
}
