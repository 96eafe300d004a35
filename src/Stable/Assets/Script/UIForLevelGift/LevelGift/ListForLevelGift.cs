/*
 * Pages the gift cards of one level tier, four to a page in a single row, with left and right
 * arrow buttons. SetList takes a half-open range [begin, last) of indices into the flat gift array
 * and builds one card per index. The arrows are set once after filling, and again by ScrollToPage
 * whenever the base list changes page.
 */
using UnityEngine;

public class ListForLevelGift : CLUIList
{
    private int pageAllCount;
    private int pageNo;

    protected override string sprites()
    {
        return
            @"
		you,	you,	Button;
		zuo,	zuo,	Button;
		";
    }

    protected override string resources()
    {
        return
            @"
		LevelResource,	UIPrefabs/UIForLevelGift/UIForGift,	Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        // InitButton wires the arrows by method name, so renaming OnYou or OnZuo silently breaks
        // them.
        InitButton();

        // SetList divides by this count to get the page total, so it must be set before SetList
        // runs.
        xCountForEachContainer = 4;
        yCountForEachContainer = 1;
    }

    protected override void ScrollToPage(int curPage, int pageCount)
    {
        base.ScrollToPage(curPage, pageCount);
        ShowJianTou(curPage, pageCount);
    }

    public void SetList(LevelGift.Main netAnalysis, int begin, int last)
    {
        ClearList();

        this.pageAllCount = last;
        this.pageNo = begin;

        // Indices stay absolute: begin 3, last 7 builds cards level3 to level6, filled from
        // gift[3] to gift[6].
        for (int i = begin; i < last; i++)
        {
            Load("LevelResource", "level" + i.ToString());
            GetSprite<CLUIGroup>("level"+i.ToString()).Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("level" + i.ToString()));
            GetSprite<LevelGiftGroup>("level" + i.ToString()).SetLevelGift(netAnalysis.gift[i]);
        }
        FillEmptyToList();

        // Page count is the item count over four, rounded up: begin 3, last 12 gives 9 items, 9 %
        // 4 is 1, so 9 / 4 + 1 = 3 pages. Four or fewer items make one page with both arrows
        // hidden.
        if (last - begin > xCountForEachContainer)
        {
            if ((last - begin) % xCountForEachContainer == 0)
            {
                ShowJianTou(1, (last - begin) / xCountForEachContainer);
            }
            else
            {
                ShowJianTou(1, (last - begin) / xCountForEachContainer + 1);
            }
        }
        else
        {
            ShowJianTou(1, 1);
            GetSprite<UIButton>("zuo").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("you").transform.localScale = Vector3.zero;
        }
        scrollList.UpdateCamera();
    }

    public void InitButton()
    {
        GetSprite<UIButton>("you").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("you").methodToInvoke = "OnYou";
        GetSprite<UIButton>("zuo").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("zuo").methodToInvoke = "OnZuo";
    }

    /// <summary>
    /// With a single page both arrows hide; otherwise left shows only past page 1 and right only
    /// before the last page.
    /// </summary>
    public void ShowJianTou(int curPage, int pageAllCount)
    {
        if (pageAllCount != 1)
        {
            if (curPage > 1)
            {
                GetSprite<UIButton>("zuo").transform.localScale = Vector3.one;
            }
            else
            {
                GetSprite<UIButton>("zuo").transform.localScale = Vector3.zero;
            }

            if (curPage < pageAllCount)
            {
                GetSprite<UIButton>("you").transform.localScale = Vector3.one;
            }
            else
            {
                GetSprite<UIButton>("you").transform.localScale = Vector3.zero;
            }
        }
        else
        {
            GetSprite<UIButton>("zuo").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("you").transform.localScale = Vector3.zero;
        }
    }

    public void OnYou()
    {
        ToNextPage();
    }

    public void OnZuo()
    {
        ToLastPage();
    }
}
