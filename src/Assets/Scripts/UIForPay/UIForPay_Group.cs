/*
 * Displays one pay tier row and reports clicks on its tiao button to the parent UIForPay_List,
 * using the row index set through SetID.
 */
using UnityEngine;

public class UIForPay_Group : CLUIGroup {
    
    /// <summary>
    /// Row index within the list, which is also the suffix of this row's key in UIForPay_List.
    /// </summary>
    private int m_nID;

	public UIForPay_Group()
	{
	}
	
	protected override string sprites()
	{
		return
		@"
		rmb_Label,				rmb_Label,				Label;
		yb_Label,				yb_Label,				Label;
		zengsong_Label,			zengsong_Label,			Label;
		tiao,					tiao,					Button;
		";
	}
	
	protected override string resources()
	{
		return
		@"
		";
	}
	public override void Initialize()
	{
        base.Initialize();
        InitButton();
	}
    private void InitButton()
    {
        GetSprite<UIButton>("tiao").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("tiao").methodToInvoke = "OnTiao";
    }

    /// <summary>
    /// uiParent must be a UIForPay_List, as set by CreateList.
    /// </summary>
    private void OnTiao()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        ((UIForPay_List)uiParent).SetBtn(m_nID);
    }

    public void SetID(int nID)
    {
        m_nID = nID;
    }

    /// <summary>
    /// The gold label is always ten times Rmb, so 6 shows 60. FreeYB is empty for a tier with no
    /// bonus.
    /// </summary>
    public void CreateGroup(int Rmb, string FreeYB)
    {
        GetSprite<CLUILabel>("rmb_Label").Text = Rmb.ToString();
        GetSprite<CLUILabel>("yb_Label").Text = (Rmb * 10).ToString();
        GetSprite<CLUILabel>("zengsong_Label").Text = FreeYB;
    }
}
