/*
 * An item that shows one group for a country id: 0 shows qun, 1 wei, 2 shu and 3 wu. This order
 * differs from the sprites list, and any other id changes nothing.
 */
using UnityEngine;

public class ZhengYingItem : CLUIItem
{
	
	protected override string sprites()
	{
		return @"
		qun,	qun,	Group;
		shu,	shu,	Group;
		wei,	wei,	Group;
		wu,		wu,		Group;
		";
		
	}
	
	protected override string resources()
	{
		return string.Empty;
	}

	public void SetZhenYing(int countryID)
	{
		switch(countryID)
		{
		case 0:ShowSprite("qun",true);break;
		case 1:ShowSprite("wei",true);break;
		case 2:ShowSprite("shu",true);break;
		case 3:ShowSprite("wu",true);break;
		}
	}
}
