/*
 * Item holding the dengruzhanghao and zhucezhanghao groups, both initialized after base setup.
 * DengLuGroupForLogin switches between them with ShowSprite.
 */
using UnityEngine;

public class ItemForZhanghao : CLUIItem
{
	protected override string sprites()
	{
		return @"
		dengruzhanghao,			dengruzhanghao,					Group;
		zhucezhanghao,			zhucezhanghao,					Group;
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
	}
	
	void InitGroup()
	{
		this.GetSprite<CLUIGroup>("zhucezhanghao").Initialize();
		this.GetSprite<CLUIGroup>("dengruzhanghao").Initialize();
	}
	

}
