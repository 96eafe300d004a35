/*
 * Horizontal strip of opponent heads for the arena panel. SetList clears the list and loads one
 * UIJingjichangForListHead group per player in the status reply. It fills each group, then pads
 * the rest of the list and updates the scroll camera.
 */
using UnityEngine;

public class UIForJingjichangList : CLUIList
{
    int length;//排行榜总共人数
    #region 具体设置

    //声明资源//封面原画，//精灵，//文字//按钮
    protected override string sprites()
    {
        return string.Empty;
    }
    //声明资源//UIPrefabs下路径
    protected override string resources()//声明资源
    {
        return @"
		UIJingjichangForListHead,UIPrefabs/UIForJunJiYing/UIJingjichangForListHead,Group;
		";
    }
    //初始化
    public override void Initialize()
    {
        // Five 116-wide containers per row take 580 of the 640-wide view, in a single row 149
        // high.
        GetComponent<CLScrollList>().viewableArea = new Vector2(640f, 149f);
        GetComponent<CLScrollList>().containerSize = new Vector2(116f, 149f);
        xCountForEachContainer = 5;
        yCountForEachContainer = 1;
        base.Initialize();//精灵，//文字//按钮
    }
    #endregion

    #region 方法

    protected override void FirstCreatListContainer()
    {

    }

    protected override void ScrollToPage(int curPage, int pageCount)
    {

    }

    public void SetList(NetJingJiChang.GetCurStatus netAnalysis)
    {
        this.ClearList();
        this.length = netAnalysis.player.Length;
        for (int i = 0; i < length; i++)
        {
            // Each group is named player plus its index, for example player0 to player4 for five
            // entries, and the next lines look it up by that name.
            Load("UIJingjichangForListHead", "player" + i);
            this.GetSprite<UIForJingjichangPlayerGroup>("player" + i).Initialize();
            this.GetSprite<UIForJingjichangPlayerGroup>("player" + i).SetParent(this);
            this.GetSprite<UIForJingjichangPlayerGroup>("player" + i).SetGroup(netAnalysis.player[i]);
            this.PutGroupToList(this.GetSprite<UIForJingjichangPlayerGroup>("player" + i));
        }
        FillEmptyToList();
        this.scrollList.UpdateCamera();
    }

    #endregion
}
