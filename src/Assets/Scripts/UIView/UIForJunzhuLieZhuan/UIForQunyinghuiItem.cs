/*
 * Shows the faction badge for a country id: 0 shows the "long" group, 1 shows "hu", and any other
 * id shows neither.
 */
using UnityEngine;

public class UIForQunyinghuiItem : CLUIItem 
{
	protected override string sprites()
	{
		string _Panel = @"
		long,	long,	Group;
		hu,		hu,		Group;
		";
		return _Panel;
	}
	protected override string resources()
	{
		string _Prefab = @"";
		return _Prefab;
	}
	public override void Initialize (){
		base.Initialize ();
	}

	public void SetZhenYing(int countryID){
		switch(countryID){
		case(0):
			ShowSprite("long",true);
			break;
		case(1):
			ShowSprite("hu",true);
			break;
		}
	}
}
