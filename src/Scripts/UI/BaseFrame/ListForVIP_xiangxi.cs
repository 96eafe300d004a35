/*
 * Shows a single detail group for the level stored in ListForVIP.page_leave, one group per page.
 * Initialize builds the group at once through initList, so page_leave must already be set by then.
 * The remaining methods forward to the parent UIForVIPGroup or refresh the scroll camera.
 */
using UnityEngine;
using System.Xml;
public class ListForVIP_xiangxi : CLUIList {

    public XmlDocument doc;
    protected override string sprites()
    {
        return string.Empty;
    }
 
    protected override string resources()
    {
        return @"
		UIForVIP_Info_Group,		UIPrefabs/UIForVIP/UIForVIP_Info_Group,			Group;
		";
    }
 
    public override void Initialize()
    {
        base.Initialize();
        xCountForEachContainer = 1;
        yCountForEachContainer = 1;
        initList();
    }

   private void initList() {
		((UIForVIPGroup)uiParent).clearjiantou ();
		Load ("UIForVIP_Info_Group"  );
		GetSprite<UIForVIP_Info_Group>("UIForVIP_Info_Group").Initialize();
		GetSprite<UIForVIP_Info_Group> ("UIForVIP_Info_Group").SetParent (this);
		GetSprite<UIForVIP_Info_Group> ("UIForVIP_Info_Group" ).transform.localScale =Vector3.one;
		// The group's labels are built from the static level last recorded by ListForVIP's
		// scrolling or first container setup.
		GetSprite<UIForVIP_Info_Group>("UIForVIP_Info_Group").CreateListLabel(ListForVIP.page_leave);
    }
    public void CreateListforvip(int curPage) {
		((UIForVIPGroup)uiParent).CreateListVIp (curPage);
    }
    public void UpdateCamera() {
        scrollList.UpdateCamera();
    }
}
