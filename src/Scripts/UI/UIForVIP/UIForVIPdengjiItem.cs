/*
 * A list item holding ten child groups, VIP_0 to VIP_9, each initialized right after the item's
 * own base setup; ShowSprite only forwards to the base class.
 */
using UnityEngine;

public class UIForVIPdengjiItem : CLUIItem 
{
	protected override string sprites()
	{
		return @"
		VIP_0,	VIP_0,	Group;
		VIP_1,	VIP_1,	Group;
		VIP_2,	VIP_2,	Group;
		VIP_3,	VIP_3,	Group;
		VIP_4,	VIP_4,	Group;
		VIP_5,	VIP_5,	Group;
		VIP_6,	VIP_6,	Group;
		VIP_7,	VIP_7,	Group;
		VIP_8,	VIP_8,	Group;
		VIP_9,	VIP_9,	Group;
		";
	}

	public override void Initialize()
	{
		base.Initialize();
		GetSprite<CLUIGroup>("VIP_0").Initialize();
		GetSprite<CLUIGroup>("VIP_1").Initialize();
		GetSprite<CLUIGroup>("VIP_2").Initialize();
		GetSprite<CLUIGroup>("VIP_3").Initialize();
		GetSprite<CLUIGroup>("VIP_4").Initialize();
		GetSprite<CLUIGroup>("VIP_5").Initialize();
		GetSprite<CLUIGroup>("VIP_6").Initialize();
		GetSprite<CLUIGroup>("VIP_7").Initialize();
		GetSprite<CLUIGroup>("VIP_8").Initialize();
		GetSprite<CLUIGroup>("VIP_9").Initialize();
	}

	public override void ShowSprite(string key_of_sprite, bool init)
	{
		base.ShowSprite(key_of_sprite,init);
	}
}
