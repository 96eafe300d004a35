/*
 * List of merge requirements, five per page in a single row, each row built from a
 * HeChengXuQiuGroup prefab and filled by GroupForZhuagnBeiHeChengList.SetGroup. SetList clears
 * earlier rows first. It then loads each row under a unique key (group0, group1 and so on), fills
 * it, and only then adds it to the list.
 */
using UnityEngine;

public class ListForZhuangBeiHeCheng : CLUIList 
{
	protected override string sprites()
    {
        return string.Empty;
    }

    protected override string resources()
    {
        return @"
		group,	UIPrefabs/UIForWuJiangXinXi/UIZhuangBei/HeChengXuQiuGroup,	Group;	
		";
    }
	public override void Initialize()
	{
		xCountForEachContainer = 5;
		yCountForEachContainer = 1;
		base.Initialize();
	}
	
	protected override void FirstCreatListContainer ()
	{
		base.FirstCreatListContainer ();
		
	}
	
	protected override void ScrollToPage (int curPage,int pageCount)
	{
		base.ScrollToPage (curPage,pageCount);
	}
	public void SetList(GeneralView.MergeItem[] netAnalysis)
	{
		ClearList();
		for (int i = 0; i < netAnalysis.Length; i++) 
		{
			Load("group","group"+i.ToString());
			this.GetSprite<GroupForZhuagnBeiHeChengList>("group"+i.ToString()).Initialize();
			this.GetSprite<GroupForZhuagnBeiHeChengList>("group"+i.ToString()).SetGroup(netAnalysis[i]);
			PutGroupToList(this.GetSprite<GroupForZhuagnBeiHeChengList>("group"+i.ToString()));
		}
	}
}
