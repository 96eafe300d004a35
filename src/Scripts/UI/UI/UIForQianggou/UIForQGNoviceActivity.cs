using UnityEngine;

/// <summary>
/// CLUIItem that declares a single Button_LingJiangHui group; its Initialize only runs the base
/// setup.
/// </summary>
public class Item : CLUIItem
{
	protected override string sprites ()
	{
		return @"
		Button_LingJiangHui,	Button_LingJiangHui,	Group;
		";
	}
	public override void Initialize ()
	{
		base.Initialize ();
	}
}
