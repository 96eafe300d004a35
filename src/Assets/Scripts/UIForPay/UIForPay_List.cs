/*
 * Builds the tier list for UIForPay in containers of one column by four rows and keeps a single
 * selected row. CreateList loads one UIForPay_Group per tier under the key UIForPay_Group plus its
 * index. SetBtn disables the selected row's button, re-enables the previous one and passes the
 * index to UIForPay.SetPayKind. The two overrides keep the parent's page arrows in step with the
 * list.
 */
using UnityEngine;

public class UIForPay_List : CLUIList {
    private int m_nID;

	public UIForPay_List()
	{
	}
	
	protected override string sprites()
	{
		return 
		@"
		";
	}
	
	protected override string resources()
	{
		return
		@"
		UIForPay_Group,						UIPrefabs/UIForPay/UIForPay_Group,					Group;
		";
	}

    protected override void FirstCreatListContainer()
    {
        base.FirstCreatListContainer();
        ((UIForPay)uiParent).ShowJianTou(1);
    }

    protected override void ScrollToPage(int curPage, int pageCount)
    {
        base.ScrollToPage(curPage, pageCount);
        ((UIForPay)uiParent).ShowJianTou(curPage);
    }

	public override void Initialize()
	{
        // One column by four rows per container, matching the four tiers per page that UIForPay
        // counts.
        xCountForEachContainer = 1;
        yCountForEachContainer = 4;
        base.Initialize();
        // 10000 means no row has been chosen yet. This relies on row indexes staying below it.
        m_nID = 10000;
	}

    public void CreateList(int GroupNum, int[] Rmb, string[] FreeYB)
    {
        // Each row is loaded, initialized, parented, given its index and filled before it is
        // placed. The index passed to SetID is the same one used in the key, which SetBtn relies
        // on to find the row. Rmb and FreeYB need at least GroupNum entries.
        for (int i =0; i < GroupNum; i++)
        {
            Load("UIForPay_Group", "UIForPay_Group" + i);
            GetSprite<UIForPay_Group>("UIForPay_Group" + i).Initialize();
            GetSprite<UIForPay_Group>("UIForPay_Group" + i).SetParent(this);
            GetSprite<UIForPay_Group>("UIForPay_Group" + i).SetID(i);
            GetSprite<UIForPay_Group>("UIForPay_Group" + i).CreateGroup(Rmb[i], FreeYB[i]);
            PutGroupToList(GetSprite<CLUIGroup>("UIForPay_Group" + i));
        }
        FillEmptyToList();
        scrollList.UpdateCamera();
    }

    /// <summary>
    /// A disabled tiao button marks the selected row. On the first pick only the new row is
    /// disabled. On later picks the new row is disabled and the previous one set back to normal, so
    /// moving from row 2 to row 0 disables 0 and re-enables 2.
    /// </summary>
    public void SetBtn(int nID)
    {
        if (m_nID == 10000)
        {
            m_nID = nID;
            GetSprite<UIForPay_Group>("UIForPay_Group" + nID.ToString()).GetSprite<UIButton>("tiao").SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
        else
        {
            GetSprite<UIForPay_Group>("UIForPay_Group" + nID.ToString()).GetSprite<UIButton>("tiao").SetControlState(UIButton.CONTROL_STATE.DISABLED);
            GetSprite<UIForPay_Group>("UIForPay_Group" + m_nID.ToString()).GetSprite<UIButton>("tiao").SetControlState(UIButton.CONTROL_STATE.NORMAL);
            m_nID = nID;
        }
        ((UIForPay)uiParent).SetPayKind(m_nID);

        
    }
}
