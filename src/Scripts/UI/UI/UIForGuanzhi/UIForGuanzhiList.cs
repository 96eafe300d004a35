/*
 * Scrolling list of rank rows. Initialize fixes each page container to one column of four rows
 * before base setup. CreateGuanzhiList clears the list, loads one GuanzhiGroup per server entry
 * under the names Guanzhi0, Guanzhi1 and so on, fills and appends each row, then pads the list and
 * refreshes its camera. Page changes are forwarded to the parent career-path panel.
 */
using UnityEngine;

public class UIForGuanzhiList : CLUIList {
    protected override string sprites() {
        return string.Empty;
    }

    protected override string resources() {
        return @"
		GuanzhiGroup,		UIPrefabs/UIForGuanzhi/GuanzhiGroup,		Group;
		";
    }

    public override void Initialize() {
        // These counts are set before base.Initialize, which builds the containers.
        xCountForEachContainer = 1;
        yCountForEachContainer = 4;
        base.Initialize();
    }

    protected override void FirstCreatListContainer() {
        base.FirstCreatListContainer();
    }

    protected override void ScrollToPage(int curPage, int pageCount) {
        base.ScrollToPage(curPage, pageCount);
        ((UIForJinshengzhilu)uiParent).SetPage(curPage);
    }

    public void CreateGuanzhiList(NetGuanzhi.CareerPath netAnaysis)
    {
        ClearList();
        for (int i = 0; i < netAnaysis.list.Length; i++)
        {
            // The index suffix gives each row a distinct name, so GetSprite can fetch that exact
            // row on the following lines.
            Load("GuanzhiGroup","Guanzhi" + i.ToString() );
            GetSprite<UIForGuanzhiListGroup>("Guanzhi" + i.ToString()).Initialize();
            GetSprite<UIForGuanzhiListGroup>("Guanzhi" + i.ToString()).Create(netAnaysis.NowID,netAnaysis.list[i]);
            PutGroupToList(GetSprite<UIForGuanzhiListGroup>("Guanzhi" + i.ToString()));
        }
        FillEmptyToList();
        scrollList.UpdateCamera();
    }
}
