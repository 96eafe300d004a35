/*
 * Pages every gift of a new-gift reply, four to a page in a single row, with arrow buttons.
 * SetList clears the list, loads one card per gift under key "new"+i, fills it from gift[i], pads
 * the last page and sets the arrows. After that, ScrollToPage keeps the arrows in step on later
 * page moves.
 */
using UnityEngine;

public class ListForNewGift : CLUIList
{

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
		NewResource,	UIPrefabs/UIForNewGift/NewGiftKa,	Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        // The arrow buttons call OnYou and OnZuo by name, so those method names must not change.
        InitButton();

        // SetList's page maths reads this count, so it has to be set before SetList is called.
        xCountForEachContainer = 4;
        yCountForEachContainer = 1;
    }

    protected override void ScrollToPage(int curPage, int pageCount)
    {
        base.ScrollToPage(curPage, pageCount);
        ShowJianTou(curPage, pageCount);
    }

    public void SetList(NewGift.Main netAnalysis)
    {
        ClearList();
        for (int i = 0; i < netAnalysis.gift.Length; i++)
        {
            Load("NewResource", "new" + i.ToString());
            GetSprite<CLUIGroup>("new" + i.ToString()).Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("new" + i.ToString()));
            GetSprite<NewGiftGroup>("new" + i.ToString()).SetNewGift(netAnalysis.gift[i]);
        }
        FillEmptyToList();

        // Pages are the gift count over four, rounded up: 10 gifts give 10 / 4 + 1 = 3 pages, 8
        // give exactly 2, and 4 or fewer hide both arrows.
        if (netAnalysis.gift.Length > xCountForEachContainer)
        {
            if (netAnalysis.gift.Length % xCountForEachContainer == 0)
            {
                ShowJianTou(1, netAnalysis.gift.Length / xCountForEachContainer);
            }
            else
            {
                ShowJianTou(1, netAnalysis.gift.Length / xCountForEachContainer + 1);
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

    public void ShowJianTou(int curPage, int pageAllCount)
    {
        // A single page hides both arrows; otherwise left appears only after page 1 and right only
        // before the last page.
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
