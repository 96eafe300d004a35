/*
 * Holds a vertical scrolling list of battle-log rows, five rows to a container. CreatList clears
 * the list and builds rows from one page of logs. CreatListScroll appends a further page without
 * clearing. The parent is cast to UIForQunyinghuiZhanbao: the list tells it which page is showing
 * and calls PageOver when the last loaded page is reached.
 */
using UnityEngine;

public class UIForZhanbaoList : CLUIList
{

    /// <summary>
    /// sprite 路径
    /// </summary>
    protected override string sprites()
    {
        return "";
    }

    /// <summary> 需要加载的resources里面的资源 </summary>
    protected override string resources()
    {
        return @"
		UIForJunjiyingZhanbao,	UIPrefabs/UIForJunJiYing/UIForJunjiyingZhanbao,	Group;
		";
    }
    /// <summary>
    /// For initialization
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
        this.GetComponent<CLScrollList>().orientation = UIScrollList.ORIENTATION.VERTICAL;
        // A 756×290 view over containers of 756×50.
        this.GetComponent<CLScrollList>().viewableArea = new Vector2(756, 290);
        this.GetComponent<CLScrollList>().containerSize = new Vector2(756, 50);
        // One column by five rows, so each container holds five log rows.
        xCountForEachContainer = 1;
        yCountForEachContainer = 5;
    }
    protected override void FirstCreatListContainer()
    {
        // After the first container is built, the parent shows page 1, gets PageOver(2) and hides
        // its up arrow.
        base.FirstCreatListContainer();
        ((UIForQunyinghuiZhanbao)uiParent).PageOver(2);
        ((UIForQunyinghuiZhanbao)uiParent).ShowInfro(1);
        ((UIForQunyinghuiZhanbao)uiParent).GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.zero;
    }
    protected override void ScrollToPage(int curPage, int pageCount)
    {
        base.ScrollToPage(curPage, pageCount);
        ((UIForQunyinghuiZhanbao)uiParent).ShowInfro(curPage);
        // This only fires on the last loaded page. For example, page 3 of 3 calls PageOver(4).
        if (curPage == pageCount)
        {
            ((UIForQunyinghuiZhanbao)uiParent).PageOver(curPage + 1);
        }
    }
    /// <summary>
    /// 创建请求的单页面的QYH战报Group
    /// </summary>
    public void CreatList(NetQunYingHui.GetBattle netAnalysis)
    {
        // ClearList runs first, so the keys "logBat0" and up can be loaded again without clashing
        // with the previous page.
        ClearList();
        for (int i = 0; i < netAnalysis.logList.Length; i++)
        {
            Load("UIForJunjiyingZhanbao", "logBat" + i.ToString());
            GetSprite<UIForZhanbaoGroup>("logBat" + i.ToString()).Initialize();
            GetSprite<UIForZhanbaoGroup>("logBat" + i.ToString()).SetParent(this);
            GetSprite<UIForZhanbaoGroup>("logBat" + i.ToString()).SetGroup(netAnalysis.logList[i]);
            PutGroupToList(GetSprite<UIForZhanbaoGroup>("logBat" + i.ToString()));
        }
        FillEmptyToList();
        scrollList.UpdateCamera();
    }
    /// <summary>
    /// 创建请求的单页面的QYH战报Group的滚动版
    /// </summary>
    public void CreatListScroll(NetQunYingHui.GetPageScroll netAnalysis)
    {
        for (int i = 0; i < netAnalysis.logList.Length; i++)
        {
            // Keys combine the page number and the index. For example, page 2 index 3 becomes
            // "log23".
            Load("UIForJunjiyingZhanbao", "log" + netAnalysis._pageNo.ToString() + i.ToString());
            GetSprite<UIForZhanbaoGroup>("log" + netAnalysis._pageNo.ToString() + i.ToString()).Initialize();
            GetSprite<UIForZhanbaoGroup>("log" + netAnalysis._pageNo.ToString() + i.ToString()).SetParent(this);
            GetSprite<UIForZhanbaoGroup>("log" + netAnalysis._pageNo.ToString() + i.ToString()).SetGroup(netAnalysis.logList[i]);
            PutGroupToList(GetSprite<UIForZhanbaoGroup>("log" + netAnalysis._pageNo.ToString() + i.ToString()));
        }
        FillEmptyToList();
        scrollList.UpdateCamera();
    }
}
