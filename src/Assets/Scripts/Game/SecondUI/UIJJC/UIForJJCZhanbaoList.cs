/*
 * Vertical paged list of arena battle logs inside a UIForJingjichangZhanbao parent. CreatList
 * replaces the rows with the first page and CreatListScroll appends later pages. Whenever the user
 * reaches the last loaded page, the list asks the parent for the next one through PageOver and
 * updates the parent's page display through ShowInfro. Initialize must run first, because it sets
 * the grid layout.
 */
using UnityEngine;

public class UIForJJCZhanbaoList : CLUIList
{
    public UIForJJCZhanbaoList()
    {
    }
    protected override string sprites()
    {
        return string.Empty;
    }
    protected override string resources()
    {
        return @"
		UIForJJCZhanbao,	UIPrefabs/UIForJunJiYing/UIForJJCZhanbao,	Group;
		";
    }
    public override void Initialize()
    {
        base.Initialize();
        // Five 50-unit rows per container in a 756 by 290 view, one column wide.
        transform.GetComponent<CLScrollList>().orientation = UIScrollList.ORIENTATION.VERTICAL;
        transform.GetComponent<CLScrollList>().viewableArea = new Vector2(756, 290);
        transform.GetComponent<CLScrollList>().containerSize = new Vector2(756, 50);
        xCountForEachContainer = 1;
        yCountForEachContainer = 5;
    }
    /// <summary>
    /// Requests page 2 as soon as the first container exists, shows page 1, and hides the parent's
    /// jiantoushang button by scaling it to zero.
    /// </summary>
    protected override void FirstCreatListContainer()
    {
        base.FirstCreatListContainer();
        ((UIForJingjichangZhanbao)(uiParent)).PageOver(2);
        ((UIForJingjichangZhanbao)(uiParent)).ShowInfro(1);
        ((UIForJingjichangZhanbao)(uiParent)).GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.zero;
    }
    protected override void ScrollToPage(int curPage, int pageCount)
    {
        base.ScrollToPage(curPage, pageCount);
        ((UIForJingjichangZhanbao)(uiParent)).ShowInfro(curPage);
        // No total page count is kept here, so the request goes out each time the last loaded page
        // is reached.
        if (curPage == pageCount)
        {
            ((UIForJingjichangZhanbao)(uiParent)).PageOver(curPage + 1);
        }
    }
    /// <summary>
    /// Clears the list first; keys are logBatJJC plus the index. SetParent runs after Initialize,
    /// so the row gets its parent only once it is initialized.
    /// </summary>
    public void CreatList(NetJingJiChang.GetBattle netAnalysis)
    {
        ClearList();
        for (int i = 0; i < netAnalysis.logList.Length; i++)
        {
            Load("UIForJJCZhanbao", "logBatJJC" + i.ToString());
            GetSprite<UIForJJCZhanbaoGroup>("logBatJJC" + i.ToString()).Initialize();
            GetSprite<UIForJJCZhanbaoGroup>("logBatJJC" + i.ToString()).SetParent(this);
            GetSprite<UIForJJCZhanbaoGroup>("logBatJJC" + i.ToString()).SetGroup(netAnalysis.logList[i]);
            PutGroupToList(GetSprite<UIForJJCZhanbaoGroup>("logBatJJC" + i.ToString()));
        }
        FillEmptyToList();
        // Updates the scroll list's camera after the rows change.
        scrollList.UpdateCamera();
    }
    /// <summary>
    /// Appends without clearing; keys join the page number and the index, so page 3 entry 0 is
    /// log30.
    /// </summary>
    public void CreatListScroll(NetJingJiChang.GetPageScroll netAnalysis)
    {
        for (int i = 0; i < netAnalysis.logList.Length; i++)
        {
            Load("UIForJJCZhanbao", "log" + netAnalysis._pageNo.ToString() + i.ToString());
            GetSprite<UIForJJCZhanbaoGroup>("log" + netAnalysis._pageNo.ToString() + i.ToString()).Initialize();
            GetSprite<UIForJJCZhanbaoGroup>("log" + netAnalysis._pageNo.ToString() + i.ToString()).SetParent(this);
            GetSprite<UIForJJCZhanbaoGroup>("log" + netAnalysis._pageNo.ToString() + i.ToString()).SetGroup(netAnalysis.logList[i]);
            PutGroupToList(GetSprite<UIForJJCZhanbaoGroup>("log" + netAnalysis._pageNo.ToString() + i.ToString()));
        }
        FillEmptyToList();
        scrollList.UpdateCamera();
    }
}
