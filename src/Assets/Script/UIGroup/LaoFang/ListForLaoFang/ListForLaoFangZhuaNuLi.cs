/*
 * A paged list that fills rows of three UIFor_ZhuaNuLi_Group entries. CleateList replaces the
 * contents with prisoners. CleateChouRenList appends one page of enemies and records the total
 * page count. ScrollToPage uses that count to ask UIForLaoFangZhuaNuLi for the next page when the
 * list reaches the last loaded page.
 */
using UnityEngine;

public class ListForLaoFangZhuaNuLi : CLUIList
{
    /// <summary>
    /// Total enemy pages from the latest reply. It is zero until a reply arrives, and then
    /// ScrollToPage requests no more pages.
    /// </summary>
    public int m_nPageCount;
    protected override string sprites()
    {
        return string.Empty;
    }

    protected override string resources()
    {
        return @"
		UIFor_ZhuaNuLi_Group,		UIPrefabs/UIForlaofang/UIFor_ZhuaNuLi_Group,			Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        this.xCountForEachContainer = 3;
        this.yCountForEachContainer = 1;
    }
    protected override void FirstCreatListContainer()
    {
        // Only when IsFanYe is at least 1 and m_nPageNo is above 1 does this build the first
        // container, request page 2 and set page 1. Otherwise the base method is never called.
        if (UIForLaoFangZhuaNuLi.IsFanYe >= 1 && UIForLaoFangZhuaNuLi.m_nPageNo > 1)
        {
            base.FirstCreatListContainer();
            ((UIForLaoFangZhuaNuLi)uiParent).FanYe(2);
            ((UIForLaoFangZhuaNuLi)uiParent).SetCurPage(1);
        }
    }
    protected override void ScrollToPage(int curPage, int pageCount)
    {
        base.ScrollToPage(curPage, pageCount);
        // For example, with m_nPageCount 4, pageCount 2 and curPage 2, this requests page 3. At
        // curPage 4 nothing more is requested.
        if (curPage < m_nPageCount && curPage == pageCount)
        {
            ((UIForLaoFangZhuaNuLi)uiParent).FanYe(curPage + 1);
        }
        ((UIForLaoFangZhuaNuLi)uiParent).SetCurPage(curPage);
    }

    /// <summary>
    /// 创建一个奴隶信息
    /// </summary>
    public void CleateList(NetLaoFang.ZhuaNuLiClick netAnalysis)
    {
        // The list is cleared first, so the keys "nuli0", "nuli1" and so on can be used again.
        this.ClearList();
        for (int i = 0; i < netAnalysis.prisonerList.Length; i++)
        {
            Load("UIFor_ZhuaNuLi_Group", "nuli" + i.ToString());
            GetSprite<UIFor_ZhuaNuLi_Group>("nuli" + i.ToString()).Initialize();
            GetSprite<UIFor_ZhuaNuLi_Group>("nuli" + i.ToString()).SetParent(this);
            GetSprite<UIFor_ZhuaNuLi_Group>("nuli" + i.ToString()).Create(netAnalysis.prisonerList[i]);
            this.PutGroupToList(GetSprite<UIFor_ZhuaNuLi_Group>("nuli" + i.ToString()));
        }
    }
    /// <summary>
    /// 老仇人列表
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void CleateChouRenList(NetLaoFang.ChouRenClick netAnalysis)
    {
        // Nothing is cleared here, so each page's entries are added after the previous ones, and
        // FillEmptyToList runs at the end.
        for (int i = 0; i < netAnalysis.enemyList.Length; i++)
        {
            Load("UIFor_ZhuaNuLi_Group", "chouren" + netAnalysis.curPage.ToString() + i.ToString());
            GetSprite<UIFor_ZhuaNuLi_Group>("chouren" + netAnalysis.curPage.ToString() + i.ToString()).Initialize();
            GetSprite<UIFor_ZhuaNuLi_Group>("chouren" + netAnalysis.curPage.ToString() + i.ToString()).SetParent(this);
            GetSprite<UIFor_ZhuaNuLi_Group>("chouren" + netAnalysis.curPage.ToString() + i.ToString()).CreateChouRen(netAnalysis.enemyList[i]);
            // This is set inside the loop, so an empty enemyList leaves the old page count in
            // place.
            m_nPageCount = netAnalysis.countPage;
            this.PutGroupToList(GetSprite<UIFor_ZhuaNuLi_Group>("chouren" + netAnalysis.curPage.ToString() + i.ToString()));
        }
        FillEmptyToList();
    }
}
