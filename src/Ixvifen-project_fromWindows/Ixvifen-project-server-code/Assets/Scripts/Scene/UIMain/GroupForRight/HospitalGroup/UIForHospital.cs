/*
 * Hospital panel that parents its GlobalGroup and ObjectItem to itself and initializes them after
 * its own base setup, loading no extra resources.
 */
using UnityEngine;

/// 医院

public class UIForHospital : CLUIPanel1
{
	protected override string sprites()
	{
		return
		@"
		GlobalGroup,GlobalGroup,Group;
		ObjectItem,	ObjectItem,	Item;
		";
	}
	
	protected override string resources()
	{
		return string.Empty;
	}
	
	public UIForHospital() 
	{
	}
	
	public override void Initialize()
	{
		base.Initialize();	
		InitGroup();
		InitItem();
	}

	private void InitGroup()
	{
		GetSprite<CLUIGroup>("GlobalGroup").SetParent(this);
		GetSprite<CLUIGroup>("GlobalGroup").Initialize();
	}
	
	private void InitItem()
	{
		GetSprite<CLUIItem>("ObjectItem").SetParent(this);
		GetSprite<CLUIItem>("ObjectItem").Initialize();
	}	
}
