/*
 * Builds a scrolling history list from a GetCurHistroy reply, with one UIZhenyingDuizhen group per
 * tenData entry, each labelled with a day count. Initialize sizes the scroll area and resets the
 * counters. SetList then clears the list, loads, fills and adds each row, and finishes with
 * FillEmptyToList and a camera update.
 */
using UnityEngine;
public class UIForZhenyingLishiList : CLUIList
{
    /// <summary>
    /// Holds the number of rows built by the last SetList.
    /// </summary>
    int length;

    /// <summary>
    /// The day number written on the next row. Initialize sets it to 1 and SetList adds one per
    /// row, so after three rows it is 4.
    /// </summary>
    public int ii;
    public int iii = 0;
    /// <summary>
    /// Set to 0 while the first row is built and to 1 for later rows; after SetList it holds the
    /// last row's value.
    /// </summary>
    public int type;
    #region List
    protected override string sprites()
    {
        return
            @"";
    }

    protected override string resources()
    {
        return
            @"
		UIZhenyingDuizhen,	UIPrefabs/UIForJunJiYing/UIZhenyingDuizhen	,Group;
		";
    }
    #endregion

    public override void Initialize()
    {
        ii = 1;
        iii = 0;
        // Each container is 756 by 50, and one column of five is used per container, so the
        // 260-high view fits five rows.
        transform.GetComponent<CLScrollList>().containerSize = new Vector2(756f, 50f);
        transform.GetComponent<CLScrollList>().viewableArea = new Vector2(756f, 260f);//列表显示的区域大小  

        xCountForEachContainer = 1;
        yCountForEachContainer = 5;

        base.Initialize();
    }


    protected override void FirstCreatListContainer()
    {
        //第一次创建滚动列表显示数据

        base.FirstCreatListContainer();
    }

    protected override void ScrollToPage(int curPage, int pageCount)
    {
        //滚动加载更多数据

        base.ScrollToPage(curPage, pageCount);
    }

    public int send_type_i()
    {
        return iii;
    }

    /// <summary>
    /// After SetList this returns one more than the last row's day number.
    /// </summary>
    public int send_markID()
    {
        return ii;
    }

    public int send_type()
    {
        return type;
    }

    public void SetList(NetZhenYingZhan.GetCurHistroy Infro)
    {
       

        // SetList does not reset ii, so the numbering starts at 1 only when Initialize has run
        // first.
        ClearList();
        length = Infro.tenData.Length;
        for (int i = 0; i < length; i++)
        {
            if (i == 0)
            {
                type = 0;
            }
            else
            {
                type = 1;
            }
            // Rows are named lishi0, lishi1 and so on, and every GetSprite lookup for a row uses
            // that same name.
            Load("UIZhenyingDuizhen", "lishi" + i.ToString());
            this.GetSprite<UIForDuizhenGroup>("lishi" + i.ToString()).Initialize();
            this.GetSprite<UIForDuizhenGroup>("lishi" + i.ToString()).SetParent(this);
            this.GetSprite<UIForDuizhenGroup>("lishi" + i.ToString()).SetGroup(Infro.tenData[i]);
            this.GetSprite<UIForDuizhenGroup>("lishi" + i.ToString()).transform.FindChild("tianshu").transform.GetComponent<SpriteText>().Text = ii.ToString() + "天前";
            PutGroupToList(this.GetSprite<UIForDuizhenGroup>("lishi" + i.ToString()));
            ii++;
        }

        FillEmptyToList();
        scrollList.UpdateCamera();
    }
}
