/*
 * Fills a vertical scrolling list with one row per entry of a GetIntegral markList, one row wide
 * and three rows to a container. SetList clears and rebuilds the whole list each time it is
 * called.
 */
using UnityEngine;

public class UIForSanjiaList : CLUIList
{
    int length;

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
		UIForZhenyingzhanSanjia,	UIPrefabs/UIForJunJiYing/UIForZhenyingzhanSanjia,	Group;
		";
    }
    
    /// <summary>
    /// The scroll settings and row counts are assigned before base.Initialize runs.
    /// </summary>
    public override void Initialize()
    {
        this.GetComponent<CLScrollList>().orientation = UIScrollList.ORIENTATION.VERTICAL;
        this.GetComponent<CLScrollList>().containerSize = new Vector2(700f, 119f);
        this.GetComponent<CLScrollList>().viewableArea = new Vector2(740, 387f);
        xCountForEachContainer =1;
        yCountForEachContainer =3;
        base.Initialize();
    }
    /// <summary>
    /// Both overrides only call the base behaviour.
    /// </summary>
    protected override void FirstCreatListContainer()
    {
        base.FirstCreatListContainer();
    }
    protected override void ScrollToPage(int curPage, int pageCount)
    {
        base.ScrollToPage(curPage, pageCount);
    }

    public void SetList(NetZhenYingZhan.GetIntegral Infro)
    {
        // Clearing first lets the keys "gongxian0" and up be loaded again on each call.
        ClearList();
        length = Infro.markList.Length;
        for (int i = 0; i < length; i++)
        {
            Load("UIForZhenyingzhanSanjia", "gongxian" + i.ToString());
            GetSprite<UIForZhenyingzhanSanjiaGroup>("gongxian" + i.ToString()).Initialize();
            GetSprite<UIForZhenyingzhanSanjiaGroup>("gongxian" + i.ToString()).SetParent(this);
            GetSprite<UIForZhenyingzhanSanjiaGroup>("gongxian" + i.ToString()).SetGroup(Infro.markList[i]);
            PutGroupToList(GetSprite<UIForZhenyingzhanSanjiaGroup>("gongxian" + i.ToString()));
        }
        FillEmptyToList();
        scrollList.UpdateCamera();
    }
}
