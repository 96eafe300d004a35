/*
 * Quality frame with one group for each quality from 0 to 5. Initialize sets up all six, and cards
 * show one by passing the quality number as the key.
 */
using UnityEngine;

public class WuJiangKaItem : CLUIItem {

	protected override string sprites ()
	{
		return @"
		0,		0,		Group;
		1,		1,		Group;
		2,		2,		Group;
		3,		3,		Group;
		4,		4,		Group;
		5,		5,		Group;
		";
	}

	public override void Initialize ()
	{
		base.Initialize ();
		GetSprite<CLUIGroup>("0").Initialize();
		GetSprite<CLUIGroup>("1").Initialize();
		GetSprite<CLUIGroup>("2").Initialize();
		GetSprite<CLUIGroup>("3").Initialize();
		GetSprite<CLUIGroup>("4").Initialize();
		GetSprite<CLUIGroup>("5").Initialize();
	}

	public override void ShowSprite (string key_of_sprite, bool init = true)
	{
		base.ShowSprite (key_of_sprite, init);
	}
}
