/*
 * Item with three keyed groups, kongxian, zhushou and shengxing, shown by key; Initialize adds
 * nothing to the base setup.
 */
using UnityEngine;

public class ItemForWuJiang : CLUIItem {

	protected override string sprites ()
	{
		return 	@"
		kongxian,	kongxian,	Group;
		zhushou,	zhushou,	Group;
		shengxing,	shengxing,	Group;
		";
	}

	public override void Initialize ()
	{
		base.Initialize ();
	}
}
