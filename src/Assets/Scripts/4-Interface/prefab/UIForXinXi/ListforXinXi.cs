/*
 * Shows the message panel's rows as a paged list. Each page the server sends is loaded as one item
 * prefab per row and appended. Scrolling reports the page back to the owning UIForXinXi and asks
 * it for the next page ahead of time.
 */
using UnityEngine;

public class ListforXinXi : CLUIList
{
    private int m_nPageCount;

    protected override string sprites()
    {
        return string.Empty;
    }

    protected override string resources()
    {
        return @"
		UIMailForXinXi,		UIPrefabs/UIForXinXi/UIMailForXinXi,	Group;
		UIOtherForXinXi,	UIPrefabs/UIForXinXi/UIOtherForXinXi,	Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        xCountForEachContainer = 1;
        // Each container holds one column of page-size rows, so one container is one server page.
        yCountForEachContainer = UIForXinXi.m_nPageSize;
    }

    protected override void FirstCreatListContainer()
    {
        base.FirstCreatListContainer();
        // When more than one page exists, page 2 is requested as soon as the first container is
        // built.
        if (m_nPageCount > 1)
        {
            ((UIForXinXi)uiParent).PageMove(2);
        }
    }

    protected override void ScrollToPage(int curPage, int pageCount)
    {
        base.ScrollToPage(curPage, pageCount);
        ((UIForXinXi)uiParent).SetPage(curPage);
        // For example, with 3 server pages and 2 loaded, reaching page 2 requests page 3; once all
        // 3 are loaded, no request is sent.
        if (pageCount < m_nPageCount && curPage == pageCount)
        {
            ((UIForXinXi)uiParent).PageMove(curPage + 1);
        }
    }

    public void CreateMailList(NetXinXi.dataMailList[] mails, int nPageNo, int nPageCount)
    {
        // Page 1 starts a fresh list; later pages append.
        if (nPageNo == 1)
        {
            ClearList();
        }
        m_nPageCount = nPageCount;
        for (int i = 0; i < mails.Length; i++)
        {
            // Keys such as "mail2_0" differ for each page and slot, so rows of different pages
            // never share a sprite.
            string key = "mail" + nPageNo.ToString() + "_" + i.ToString();
            Load("UIMailForXinXi", key);
            GetSprite<UIMailForXinXi>(key).Initialize();
            GetSprite<UIMailForXinXi>(key).SetGroup(mails[i]);
            PutGroupToList(GetSprite<UIMailForXinXi>(key));
        }
        FillEmptyToList();
    }

    public void CreateOtherList(string[] descrs, int nPageNo, int nPageCount)
    {
        if (nPageNo == 1)
        {
            ClearList();
        }
        m_nPageCount = nPageCount;
        for (int i = 0; i < descrs.Length; i++)
        {
            string key = "other" + nPageNo.ToString() + "_" + i.ToString();
            Load("UIOtherForXinXi", key);
            GetSprite<UIOtherForXinXi>(key).Initialize();
            GetSprite<UIOtherForXinXi>(key).SetGroup(descrs[i]);
            PutGroupToList(GetSprite<UIOtherForXinXi>(key));
        }
        FillEmptyToList();
    }

    public void UpdateCamera()
    {
        scrollList.UpdateCamera();
    }
}
