/*
 * Holds shop goods in pages of three by two, six items, matching the page size of 6 that UIForShop
 * requests. CreateList, CreateBaowu and CreateVip clear the list and load a first page from a
 * reply. FlipOver appends a further page without clearing, and reaching the last loaded page asks
 * UIForShop for the next one. LoadDuiHuanma replaces the goods with a single duihuanma group,
 * tracked by m_nFlag.
 */
using UnityEngine;

public class UIForBaoWuList : CLUIList
{
    /// <summary>
    /// 1 while the duihuanma group is loaded, otherwise 0. RemoveDuiHuanma acts only when it is 1,
    /// so calling it again does nothing.
    /// </summary>
    public int m_nFlag;
    protected override string sprites()
    {
        return @"
		";
    }
    protected override string resources()
    {
        return @"
		UIForShop_Group,    		 UIPrefabs/UIForShop/UIForShop_Goods_Group,     Group;
		UIForShop_duihuanma_Group,	 UIPrefabs/UIForShop/duihuanma_Group,			Group;
		";
    }
    public override void Initialize()
    {
        base.Initialize();
        xCountForEachContainer = 3;
        yCountForEachContainer = 2;
    }
    /// <summary>
    /// Instead of the base setup, asks UIForShop for page 2; FileOver sends nothing if the current
    /// kind has fewer pages.
    /// </summary>
    protected override void FirstCreatListContainer()
    {
        (uiParent as UIForShop).FileOver(2);
    }

    /// <summary>
    /// On reaching its last loaded page the list asks for the one after. At page 2 of 2 it requests
    /// page 3, which FileOver sends only if 3 does not exceed m_nPageAllCount.
    /// </summary>
    protected override void ScrollToPage(int curPage, int pageCount)
    {
        (uiParent as UIForShop).ShowInfo(curPage);
        if (curPage == pageCount)
        {
            (uiParent as UIForShop).FileOver(curPage + 1);
        }
    }

    public void CreateList(NetShop.GetCurStatus netAnalysis)
    {
        ClearList();
        // Names are "product" plus the index, so after ClearList each first-page reply reuses
        // product0, product1 and so on.
        for (int i = 0; i < netAnalysis.product.Length; i++)
        {
            Load("UIForShop_Group", "product" + i.ToString());
            this.GetSprite<UIForShop_Goods_Group>("product" + i.ToString()).Initialize();
            this.GetSprite<UIForShop_Goods_Group>("product" + i.ToString()).Create(netAnalysis.product[i]);
            PutGroupToList(this.GetSprite<UIForShop_Goods_Group>("product" + i.ToString()));
        }
        FillEmptyToList();
    }

    public void CreateBaowu(NetShop.all_Product netAnalysis)
    {
        ClearList();
        for (int i = 0; i < netAnalysis.product.Length; i++)
        {
            Load("UIForShop_Group", "product" + i.ToString());
            this.GetSprite<UIForShop_Goods_Group>("product" + i.ToString()).Initialize();
            this.GetSprite<UIForShop_Goods_Group>("product" + i.ToString()).Create(netAnalysis.product[i]);
            PutGroupToList(this.GetSprite<UIForShop_Goods_Group>("product" + i.ToString()));
        }
        FillEmptyToList();
    }

    public void CreateVip(NetShop.vipProduct netAnalysis)
    {
        ClearList();
        for (int i = 0; i < netAnalysis.product.Length; i++)
        {
            Load("UIForShop_Group", "product" + i.ToString());
            this.GetSprite<UIForShop_Goods_Group>("product" + i.ToString()).Initialize();
            this.GetSprite<UIForShop_Goods_Group>("product" + i.ToString()).Create(netAnalysis.product[i]);
            PutGroupToList(this.GetSprite<UIForShop_Goods_Group>("product" + i.ToString()));
        }
        FillEmptyToList();
    }

    public void FlipOver(NetShop.pageMove netAnalysis)
    {
        for (int i = 0; i < netAnalysis.product.Length; i++)
        {
            // The page number precedes the index, so page 2 item 0 becomes "product20", apart from
            // first-page names such as "product0".
            Load("UIForShop_Group", "product" + netAnalysis.m_nPageNo.ToString() + i.ToString());
            this.GetSprite<UIForShop_Goods_Group>("product" + netAnalysis.m_nPageNo.ToString() + i.ToString()).Initialize();
            this.GetSprite<UIForShop_Goods_Group>("product" + netAnalysis.m_nPageNo.ToString() + i.ToString()).Create(netAnalysis.product[i]);
            PutGroupToList(this.GetSprite<UIForShop_Goods_Group>("product" + netAnalysis.m_nPageNo.ToString() + i.ToString()));
        }
        FillEmptyToList();
    }

    public void LoadDuiHuanma()
    {
        m_nFlag = 1;
        ClearList();
        // With no second argument, the loaded group is fetched by the resource name itself.
        Load("UIForShop_duihuanma_Group");
        this.GetSprite<CLUIGroup>("UIForShop_duihuanma_Group").Initialize();
    }

    public void RemoveDuiHuanma()
    {
        if (m_nFlag == 1)
        {
            m_nFlag = 0;
            this.GetSprite<UIForShop_duihuanma_Group>("UIForShop_duihuanma_Group").RemoveMyself();
        }
    }

    public void UpDateCam()
    {
        scrollList.UpdateCamera();
    }
}
