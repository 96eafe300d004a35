/*
 * Farm item holding two groups, "Normal" and "XunLian". Both are parented to this item and
 * initialized. The "Normal" group sends its status request only after its own Initialize has run.
 */
using UnityEngine;

public class FarmItemForFarm : CLUIItem
{
	protected override string sprites()
	{
		return @"
		Normal,		Normal,		Group;
		XunLian,	XunLian,	Group;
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

	private void InitGroup()
	{
		GetSprite<CLUIGroup>("Normal").SetParent(this);
		GetSprite<CLUIGroup>("Normal").Initialize();
		GetSprite<NormalGroupForFarm>("Normal").SendMsg();


		GetSprite<CLUIGroup>("XunLian").SetParent(this);
		GetSprite<CLUIGroup>("XunLian").Initialize();
	}
}
