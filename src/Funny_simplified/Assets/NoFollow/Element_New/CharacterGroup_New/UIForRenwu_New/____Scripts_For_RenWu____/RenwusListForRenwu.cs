/*
 * Shows task rows as a paged scroll list of one column by four rows. SetList rebuilds it from a
 * status reply, loading one UIMission prefab per entry under the name "renwu" plus its index. It
 * then sets the zuo and you arrows from the page count, and shows the zhedang button for half a
 * second on every rebuild. Rows call ShowBig, which keeps at most one detail transform expanded in
 * curBig and toggles it off when the same one is passed again.
 */
using UnityEngine;
using System.Collections;

public class RenwusListForRenwu : CLUIList
{

    private int index;
    private int length;
    private int pageAllCount;
    private int pageNo;
    /// <summary>
    /// The currently expanded detail transform, or null when none is expanded.
    /// </summary>
    public Transform curBig;
    protected override string sprites()
    {
        return @"
		you,	you,	Button;
		zuo,	zuo,	Button;
		zhedang,zhedang,Button;
		";
    }
    protected override string resources()
    {
        return @"
		UIMission,  UIPrefabs/UIForRenwu/UIMission, Group;
		";
    }
    protected override void FirstCreatListContainer()
    {
        base.FirstCreatListContainer();
    }

    /// <summary>
    /// Arrows are refreshed after the base scroll so they match the new page.
    /// </summary>
    protected override void ScrollToPage(int curPage, int pageCount)
    {
        base.ScrollToPage(curPage, pageCount);
        ShowJianTou(curPage, pageCount);
    }
    public override void Initialize()
    {
        transform.GetComponent<CLScrollList>().viewableArea = new Vector2(900, 350);
        transform.GetComponent<CLScrollList>().containerSize = new Vector2(827, 64);
        // Four rows per page; SetList divides by yCountForEachContainer to count pages.
        xCountForEachContainer = 1;
        yCountForEachContainer = 4;

        base.Initialize();
        InitButton();
    }
    public void InitButton()
    {
        this.GetSprite<UIButton>("you").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("you").methodToInvoke = "OnYou";
        this.GetSprite<UIButton>("zuo").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("zuo").methodToInvoke = "OnZuo";
    }
    public void SetList(NetRenwu.GetCurStatus netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // The coroutine shows zhedang at once and hides it after 0.5 s while the rows are
            // rebuilt below.
            StartCoroutine(SetZheDang());
            ClearList();
            length = netAnalysis.list.Length;
            for (int i = 0; i < length; i++)
            {
                Load("UIMission", "renwu" + i.ToString());
                this.GetSprite<CLUIGroup>("renwu" + i.ToString()).Initialize();
                this.GetSprite<CLUIGroup>("renwu" + i.ToString()).SetParent(this);
                this.GetSprite<RenwuForRenwu>("renwu" + i.ToString()).SetGroup(netAnalysis.list[i]);
                PutGroupToList(this.GetSprite<CLUIGroup>("renwu" + i.ToString()));
            }
            FillEmptyToList();

            // Page count is the number of entries divided by four, rounded up. Nine entries give 9
            // / 4 + 1 = 3 pages, eight give exactly 2, and four or fewer leave a single page with
            // both arrows hidden.
            if (netAnalysis.list.Length > yCountForEachContainer)
            {
                if (netAnalysis.list.Length % yCountForEachContainer == 0)
                {
                    ShowJianTou(1, netAnalysis.list.Length / yCountForEachContainer);
                }
                else
                {
                    ShowJianTou(1, netAnalysis.list.Length / yCountForEachContainer + 1);
                }
            }
            else
            {
                ShowJianTou(1, 1);
                this.GetSprite<UIButton>("zuo").transform.localScale = Vector3.zero;
                this.GetSprite<UIButton>("you").transform.localScale = Vector3.zero;
            }
            scrollList.UpdateCamera();
        }
        else
        {
            // On a failed reply only zhedang is hidden; the rows are left as they were.
            this.GetSprite<UIButton>("zhedang").transform.localScale = Vector3.zero;
        }
    }

    public IEnumerator SetZheDang()
    {
        this.GetSprite<UIButton>("zhedang").transform.localScale = Vector3.one;
        yield return new WaitForSeconds(0.5f);
        this.GetSprite<UIButton>("zhedang").transform.localScale = Vector3.zero;
    }

    public void ShowBig(Transform instanceBig)
    {
        // The old detail is hidden before the toggle. Passing the expanded one again therefore
        // leaves nothing shown, while passing another hides the old one and shows the new.
        HideOldBig();
        ConvertCurrentBig(instanceBig);
        ShowNewBig();
        scrollList.UpdateCamera();
    }

    public void HideOldBig()
    {
        if (curBig != null)
        {
            curBig.transform.localScale = Vector3.zero;
        }
    }
    public void ConvertCurrentBig(Transform instanceBig)
    {
        if (instanceBig == curBig)
        {
            curBig = null;
        }
        else
        {
            curBig = instanceBig;
        }
    }
    public void ShowNewBig()
    {
        if (curBig != null)
        {
            curBig.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// The zuo arrow shows after page 1 and the you arrow before the last page. Page 2 of 3 shows
    /// both, page 3 of 3 only zuo, and a single page hides both.
    /// </summary>
    public void ShowJianTou(int curPage, int pageAllCount)
    {
        if (pageAllCount != 1)
        {
            if (curPage > 1)
            {
                this.GetSprite<UIButton>("zuo").transform.localScale = Vector3.one;
            }
            else
            {
                this.GetSprite<UIButton>("zuo").transform.localScale = Vector3.zero;
            }
            if (curPage < pageAllCount)
            {
                this.GetSprite<UIButton>("you").transform.localScale = Vector3.one;
            }
            else
            {
                this.GetSprite<UIButton>("you").transform.localScale = Vector3.zero;
            }
        }
        else
        {
            this.GetSprite<UIButton>("zuo").transform.localScale = Vector3.zero;
            this.GetSprite<UIButton>("you").transform.localScale = Vector3.zero;
        }
    }


    /// <summary>
    /// OnYou and OnZuo are bound by name in InitButton and move one page forward or back.
    /// </summary>
    public void OnYou()
    {
        ToNextPage();
    }

    public void OnZuo()
    {
        ToLastPage();
    }
}
