/*
 * Shows num copies of the xingContainer prefab in a UIScrollList. Initialize must run first, since
 * it fetches the list.
 */
using UnityEngine;

public class XingList : CLUIGroup {
	UIScrollList scrollList;

	protected override string sprites()
	{
		return string.Empty;
	}
	
	protected override string resources()
	{
		return @"
		xing,	UIPrefabs/xingContainer,	Container;
		";
	}
	
	public override void Initialize()
	{
		base.Initialize();
		scrollList = GetComponent<UIScrollList>();
	}
	
	public void SetXingNum(int num)
	{
		scrollList.ClearList(true);
		
		for(int i=0;i<num;i++)
		{
			// Each copy gets a unique name, xing0, xing1 and so on, so that GetSprite can find it.
			Load("xing","xing"+i);
			scrollList.AddItem(GetSprite<UIListItemContainer>("xing"+i));
		}
	}
}
