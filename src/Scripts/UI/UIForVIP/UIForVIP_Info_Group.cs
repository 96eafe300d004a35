/*
 * Shows the privilege rows and title for one VIP level picked from the detail list. Its back
 * button asks the parent ListForVIP_xiangxi to rebuild for back_leave, then destroys this group.
 */
using UnityEngine;

public class UIForVIP_Info_Group : CLUIGroup {
	private int back_leave;

	protected override string sprites()
	{
		return @"
		ListForLabel_1,			ListForLabel_1,			List;
		Label_tequan_name,		Label_tequan_name,		Label;
		Back_Button,			Back_Button,			Button;
		";
	}
	
	protected override string resources()
	{
		return @"
		
		";
	}
	public override void Initialize()
	{
		base.Initialize();
		InitList();
		InitButton();
	}
	void InitList()
	{
		GetSprite<CLUIList>("ListForLabel_1").SetParent(this);
		GetSprite<CLUIList>("ListForLabel_1").Initialize();
	}
	void InitButton()
	{
		GetSprite<UIButton>("Back_Button").scriptWithMethodToInvoke = this; 
		GetSprite<UIButton>("Back_Button").methodToInvoke = "OnBack_Button"; 
	}
	void OnBack_Button()
	{
		((ListForVIP_xiangxi)uiParent).CreateListforvip(back_leave);
		Destroy(gameObject);
	}
	//单独的vip等级信息
	public void CreateListLabel(int leave)
	{
		// Level 1 is kept as is; any other level is shifted by the player's level, so level 5 with
		// Lingjiang 3 gives 5 + 1 - 3 = 3.
		if(leave == 1)
		{
			back_leave = leave;
		}else
		{
			back_leave = leave + 1 - UIForVIPGroup.Lingjiang;
		}
		GetSprite<ListForLabel_1>("ListForLabel_1").CleateLabel(leave);
		if(leave == 0)
		{
			GetSprite<SpriteText>("Label_tequan_name").Text = "VIP" + leave + "级特权";
		}else
		{
			GetSprite<SpriteText>("Label_tequan_name").Text = "VIP" + leave + "级特权";	
		}
	}
}
