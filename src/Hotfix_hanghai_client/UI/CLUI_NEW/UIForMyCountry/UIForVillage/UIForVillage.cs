/*
 * Village panel that holds a global group and an object item. After base.Initialize, it parents
 * and initialises the group first and then the item.
 */
using UnityEngine;


public class UIForVillage : CLUIPanel1{

	#region 方法
	public UIForVillage(){}
	protected override string sprites()
	{
		return @"
		GlobalGroup,GlobalGroup,Group;
		ObjectItem,	ObjectItem,	Item;
		";
	}
	
	protected override string resources()
	{
		return string.Empty;
	}

	public override void Initialize()
	{
		base.Initialize();
		InitGroup();
		InitItem();
	}
	
	void InitGroup()
	{
		GetSprite<CLUIGroup>("GlobalGroup").SetParent(this);
		GetSprite<CLUIGroup>("GlobalGroup").Initialize();
	}

	void InitItem()
	{
		GetSprite<CLUIItem>("ObjectItem").SetParent(this);
		GetSprite<CLUIItem>("ObjectItem").Initialize();
	}


	#endregion
}
