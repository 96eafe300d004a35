/*
 * Holds one VIP explanation group per loaded level in a one-per-page list and keeps the parent
 * UIForVIPGroup's page display in step with scrolling. The page count and starting level depend on
 * UIForVIPGroup.Lingjiang. ScrollToPage asks the parent for another page through FanYe when the
 * last loaded page is reached. It also records the level being viewed in the static page_leave,
 * which ListForVIP_xiangxi reads.
 */
using UnityEngine;
using System.Xml;
public class ListForVIP : CLUIList {

    public XmlDocument doc;
    /// <summary>
    /// These fields are static, so their values are shared across instances and can be read from
    /// other classes.
    /// </summary>
    public static int number;
    public static int  page_leave;
    public static int leave;
    protected override string sprites()
    {
        return string.Empty;
    }
 
    protected override string resources()
    {
        return @"
		UIForVIP_Explain_Group,		UIPrefabs/UIForVIP/UIForVIP_Explain_Group,			Group;
	
		";
    }
 
    public override void Initialize()
    {
        base.Initialize();
        xCountForEachContainer = 1;
        yCountForEachContainer = 1;
    }

    protected override void FirstCreatListContainer() {
        base.FirstCreatListContainer();
		// With Lingjiang 0, the list spans 9 pages starting at level 1. Otherwise it spans 10 -
		// Lingjiang pages starting at level Lingjiang; for example, Lingjiang 3 gives 7 pages and
		// page_leave 3.
		if (UIForVIPGroup.Lingjiang == 0) {
            ((UIForVIPGroup)uiParent).FanYe (2);
            ((UIForVIPGroup)uiParent).SetCountPage (9);
			((UIForVIPGroup)uiParent).SetCurPage (1);
            number = 9;
            page_leave = 1;
		} else {
			((UIForVIPGroup)uiParent).FanYe (UIForVIPGroup.IsLingJiang_Level + 1);
            ((UIForVIPGroup)uiParent).SetCountPage (10 - UIForVIPGroup.Lingjiang);
			((UIForVIPGroup)uiParent).SetCurPage (1);
            number =10 - UIForVIPGroup.Lingjiang;
            page_leave = UIForVIPGroup.Lingjiang;
		}
    }

    protected override void ScrollToPage(int curPage, int pageCount) {
        base.ScrollToPage (curPage, pageCount);
        // Applies when the last loaded page, below 10, is reached and IsLingJiang_Level is under
        // 9. The level is then incremented and passed to FanYe plus 2 when Lingjiang is 0, or plus
        // 1 otherwise.
        if (curPage < 10 && curPage== pageCount&&UIForVIPGroup.Lingjiang == 0) {
            if (UIForVIPGroup.IsLingJiang_Level < 9) {
				((UIForVIPGroup)uiParent).FanYe (++UIForVIPGroup.IsLingJiang_Level+2);
			}
        } else if(curPage < 10 && curPage == pageCount && UIForVIPGroup.IsLingJiang_Level < 9){
			((UIForVIPGroup)uiParent).FanYe (++UIForVIPGroup.IsLingJiang_Level+1);
		}
        ((UIForVIPGroup)uiParent).SetCurPage (curPage);
        ((UIForVIPGroup)uiParent).SetCountPage (pageCount);
        if (UIForVIPGroup.Lingjiang == 0) {
            page_leave = curPage;
        } else {
            // Maps the page to a level. For example, with Lingjiang 3, page 2 gives page_leave 4.
            page_leave = curPage + UIForVIPGroup.Lingjiang-1;
        }
		}

    public void CleateLabel(NetVIP.get_cur_status  netAnalysis) {
		leave = netAnalysis .level;
        // leave keeps the raw level, but a level of 0 or below gets the group name VIP1.
        string temp =netAnalysis.level > 0 ? netAnalysis.level.ToString() : "1";
		Load ("UIForVIP_Explain_Group", "VIP" + temp );
        GetSprite<UIForVIP_Explain_Group>("VIP" + temp).Initialize();
		GetSprite<UIForVIP_Explain_Group> ("VIP" + temp ).SetParent (this);
		GetSprite<UIForVIP_Explain_Group>("VIP" + temp ).CreateListLabel(netAnalysis);
        PutGroupToList(GetSprite<UIForVIP_Explain_Group>("VIP" + temp));
    }
     
    public void CleateList(NetVIP.vipRight netAnalysis) {
		leave = netAnalysis.vip_level;
		Load ("UIForVIP_Explain_Group", "VIP" + netAnalysis  .vip_level );
        GetSprite<UIForVIP_Explain_Group>("VIP" + netAnalysis.vip_level).Initialize();
		GetSprite<UIForVIP_Explain_Group> ("VIP" + netAnalysis.vip_level).SetParent (this);
		GetSprite<UIForVIP_Explain_Group>("VIP" + netAnalysis.vip_level).CreateListLabel(netAnalysis);
        PutGroupToList(GetSprite<UIForVIP_Explain_Group>("VIP" + netAnalysis.vip_level));
    }

    public void UpdateCamera() {
        scrollList.UpdateCamera();
    }

    public void CreateListInfolist() {
        ((UIForVIPGroup)uiParent).CreateListInfo();
    }
}
