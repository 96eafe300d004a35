/*
 * Envelope icon that shows picG when SetMail gets false and picK when it gets true.
 */
using UnityEngine;

public class UIMailItem : CLUIItem
{
	protected override string sprites()
	{
		return @"
		picK,	picK,	Group;
		picG,	picG,	Group;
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
	public void SetMail(bool open)
	{
		if(open == false)
		ShowSprite("picG", true);
		if(open == true)
		ShowSprite("picK", true);
	}
}
