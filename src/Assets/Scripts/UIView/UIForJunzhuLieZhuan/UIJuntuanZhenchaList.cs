/*
 * Horizontal strip of general cards, five per container in a 460 by 110 view. SetList clears the
 * strip and loads one UIJuntuanTanchuHead for each entry of genList, keyed "Infrooo0", "Infrooo1"
 * and so on. The paging overrides are empty.
 */
using UnityEngine;

public class UIJuntuanZhenchaList : CLUIList 
{
	int length;

	protected override string sprites()
	{
		string _Panel = @"";
		return _Panel;
	}
	protected override string resources()
	{
		string _Prefab = @"
		UIJuntuanTanchuHead,	UIPrefabs/UIForJunJiYing/UIJuntuanTanchuHead,	Group;
		";
		
		return _Prefab;
	}

	public override void Initialize (){
		// Layout is written onto CLScrollList before base.Initialize runs.
		this.transform.GetComponent<CLScrollList> ().viewableArea = new Vector2 (460, 110);
		this.transform.GetComponent<CLScrollList> ().containerSize = new Vector2 (80, 110);
		xCountForEachContainer = 5;
		yCountForEachContainer = 1;
		base.Initialize ();
	}
	/// <summary>
	/// These empty overrides replace the base behaviour when containers are created and when pages
	/// change.
	/// </summary>
	protected override void FirstCreatListContainer()
	{
	}
	protected override  void ScrollToPage(int curPage, int pageCount)
	{
	}
	public void SetList(NetJunTuanZhengBa.GetViewGeneral netAnalysis){
		// Clearing first makes each reply replace the previous cards.
		ClearList ();
		length = netAnalysis.genList.Length;
		for (int i = 0; i < length ; i ++) {
			Load ("UIJuntuanTanchuHead","Infrooo"+i.ToString());
			GetSprite<UIJuntuanTanchuHead>("Infrooo"+i.ToString()).Initialize();
			GetSprite<UIJuntuanTanchuHead>("Infrooo"+i.ToString()).SetParent(this);
			GetSprite<UIJuntuanTanchuHead>("Infrooo"+i.ToString()).SetGroup(netAnalysis.genList[i]);
			PutGroupToList(GetSprite<UIJuntuanTanchuHead>("Infrooo"+i.ToString()));
		}
		FillEmptyToList ();
		scrollList.UpdateCamera ();
	}
}
