/*
 * Paged list of lineup cards, one card per page. The lineup panel fills it from the server's
 * WarMethod array and drives it with its left and right buttons, and each page change reports the
 * zero-based page index back to that panel.
 */
using UnityEngine;

public class BuZhenListForWuJiangXinXi : CLUIList 
{
	protected override string sprites ()
	{
		return @"YeMa,	YeMa,	Label";
	}
	protected override string resources ()
	{
		return @"
		zhenfaGroup, UIPrefabs/UIForWuJiangXinXi/ZhenFaGroup, Group;
		";
	}
	public override void Initialize ()
	{
		xCountForEachContainer = 1;
		yCountForEachContainer = 1;
		base.Initialize ();
	}
	protected override void FirstCreatListContainer ()
	{
		base.FirstCreatListContainer ();
		// The page label's total is fixed at 6 here and in ScrollToPage, whatever the list length.
		GetSprite<SpriteText>("YeMa").Text = "1/6";
	}
	protected override void ScrollToPage (int curPage, int pageCount)
	{
		base.ScrollToPage (curPage, pageCount);
		(uiParent as UIBuZhenGroupForWuJiangXinXi).SetLineIndex(curPage - 1);
		GetSprite<SpriteText>("YeMa").Text = curPage.ToString() + "/6";
	}
	public void OnZuo()
	{
		scrollList.MoveLeft();
	}
	public void OnYou()
	{
		scrollList.MoveRight();
	}
	
	public void SetList(GeneralView.WarMethod[] lineUp)
	{
		ClearList();
		for (int i = 0; i < lineUp.Length; i++)
		{
			// Cards are named zhenfaGroup0, zhenfaGroup1 and so on, and RecvGeneralView_OpenLineup
			// looks them up by these names.
			Load("zhenfaGroup", "zhenfaGroup" + i);
			GetSprite<ZhenFaGroupForBuZhenList>("zhenfaGroup" + i).Initialize();
			GetSprite<ZhenFaGroupForBuZhenList>("zhenfaGroup" + i).SetZhenfaGroup(lineUp[i]);
			PutGroupToList(GetSprite<ZhenFaGroupForBuZhenList>("zhenfaGroup" + i));
		}
		scrollList.UpdateCamera();
	}
	public void UpdateCamera()
	{
		scrollList.UpdateCamera();
	}
}
