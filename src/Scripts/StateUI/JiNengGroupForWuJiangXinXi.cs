/*
 * Container whose only declared resource is the jinengUI prefab, loaded into the jineng slot by
 * ItemForWuJiangXinXi.
 */
using UnityEngine;

public class JiNengGroupForWuJiangXinXi : CLUIGroup 
{
	protected override string sprites ()
	{
		return @"
		";
	}
	protected override string resources ()
	{
		return @"
		jinengUI,		UIPrefabs/UIForWuJiangXinXi/UIJiNengForWuJiangXinXi,	Group;
		";
	}
	
	public override void Initialize ()
	{
		base.Initialize();
	}
}
