/*
 * Shows one of two team icons: SetZhenYing reveals long for countryID 0 or hu for 1, shows nothing
 * for other IDs, and never hides an icon already shown.
 */
using UnityEngine;

public class UIForJuntuanItem : CLUIItem
{
	#region Inherited
	protected override string sprites()
	{
		return @"
		long,	long,	Group;
		hu,		hu,		Group;
		";
		}
	
	protected override string resources()
	{
		return string.Empty; 
	}
		
	public override void Initialize()
	{
		base.Initialize();
	}
	#endregion
	public void SetZhenYing(int countryID)
	{
		switch(countryID)
		{
			case 0:
				ShowSprite("long", true);
				break;

			case 1:
				ShowSprite("hu", true);
				break;
		}
	}
}
