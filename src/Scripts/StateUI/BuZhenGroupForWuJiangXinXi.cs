/*
 * Container whose only declared resource is the buzhenUI prefab, which ItemForWuJiangXinXi loads
 * into its buzhen slot.
 */
using UnityEngine;

public class BuZhenGroupForWuJiangXinXi : CLUIGroup 
{
	protected override string sprites ()
	{
		return @"
		";
	}
	protected override string resources ()
	{
		return @"
		buzhenUI,	UIPrefabs/UIForWuJiangXinXi/UIBuZhenForWuJiangXinXi,	Group;
		";
	}
	
	public override void Initialize ()
	{
		base.Initialize();
	}
}
