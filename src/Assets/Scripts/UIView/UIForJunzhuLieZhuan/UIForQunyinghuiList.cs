/*
 * Horizontal strip of player cards built from a status reply, five per container. SetList clears
 * the strip and loads one UIForQunyinghuiPlayerGroup for each entry of the player array; the
 * paging overrides are left empty.
 */
using UnityEngine;

public class UIForQunyinghuiList : CLUIList 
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
		UIQunyinghuiForListHead,UIPrefabs/UIForJunJiYing/UIQunyinghuiForListHead,Group;
		";
		
		return _Prefab;
	}

	public override void Initialize (){
		// Layout is set before base.Initialize here, the reverse of the order in
		// UIForJuntuanZhanbaoList.
		this.transform.GetComponent<CLScrollList> ().viewableArea = new Vector2 (640, 149);
		this.transform.GetComponent<CLScrollList> ().containerSize = new Vector2 (116, 149);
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
	public void SetList(NetQunYingHui.GetCurStatus netAnalysis){
		ClearList ();
		length = netAnalysis.player.Length;
		for (int i = 0; i < length ; i ++) {
			// Keys are "player0", "player1" and so on, and ClearList above runs before they are
			// used again.
			Load ("UIQunyinghuiForListHead","player"+i.ToString());
			GetSprite<UIForQunyinghuiPlayerGroup>("player"+i.ToString()).Initialize();
			GetSprite<UIForQunyinghuiPlayerGroup>("player"+i.ToString()).SetParent(this);
			GetSprite<UIForQunyinghuiPlayerGroup>("player"+i.ToString()).SetGroup(netAnalysis.player[i]);
			PutGroupToList(GetSprite<UIForQunyinghuiPlayerGroup>("player"+i.ToString()));
		}
		FillEmptyToList ();
		scrollList.UpdateCamera ();
	}
}
