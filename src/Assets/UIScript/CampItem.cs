/*
 * An item that shows one of three camp groups by id: 0 shows bei, 1 shows nan and -1 shows both.
 * Any other id changes nothing.
 */
using UnityEngine;

public class CampItem : CLUIItem
{
	
	protected override string sprites()
	{
		return @"
		bei,	bei,	Group;
		nan,	nan,	Group;
		both,	both,	Group;
		";
		
	}
	
	protected override string resources()
	{
		return string.Empty;
	}

	public void SetCamp(int campID)
	{
		switch(campID)
		{
		case 0:ShowSprite("bei",true);break;
		case 1:ShowSprite("nan",true);break;
		case -1:ShowSprite("both",true);break;
		}
	}
}
