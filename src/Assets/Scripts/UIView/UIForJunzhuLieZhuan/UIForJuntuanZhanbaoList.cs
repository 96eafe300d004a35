/*
 * Shows battle-report rows for a parent UIForJuntuanZhanbao panel in a vertical scrolling list,
 * one row per entry of a server reply's logList. CreatList clears the list and rebuilds it from a
 * GetBattle reply, while CreatListScroll adds the rows of a GetPageScroll reply after the rows
 * already there. The paging overrides report the shown page back to the parent and call its
 * PageOver once the last page is reached.
 */
using UnityEngine;

public class UIForJuntuanZhanbaoList : CLUIList 
{
	protected override string sprites()
	{
		string _Panel = @"";
		return _Panel;
	}
	protected override string resources()
	{
		string _Prefab = @"
		UIForJTZhanbao,	UIPrefabs/UIForJunJiYing/UIForJTZhanbao,	Group;
		";

		return _Prefab;
	}
	public override void Initialize (){
		base.Initialize ();
		// The layout is written onto the CLScrollList component before any rows exist: one column
		// and five rows per container.
		this.transform.GetComponent<CLScrollList> ().orientation = UIScrollList.ORIENTATION.VERTICAL;
		this.transform.GetComponent<CLScrollList> ().viewableArea = new Vector2 (756, 290);
		this.transform.GetComponent<CLScrollList> ().containerSize = new Vector2 (756, 50);
		xCountForEachContainer = 1;
		yCountForEachContainer = 5;
	}
	protected override void FirstCreatListContainer()
	{
		// After the base builds the first containers, the parent gets PageOver(2) and
		// ShowInfro(1), and its "jiantoushang" button is hidden by scaling it to zero.
		base.FirstCreatListContainer ();
		(uiParent as UIForJuntuanZhanbao).PageOver (2);
		(uiParent as UIForJuntuanZhanbao).ShowInfro (1);
		(uiParent as UIForJuntuanZhanbao).GetSprite<UIButton> ("jiantoushang").transform.localScale = Vector3.zero;
	}
	protected override  void ScrollToPage(int curPage, int pageCount)
	{
		base.ScrollToPage (curPage, pageCount);
		(uiParent as UIForJuntuanZhanbao).ShowInfro (curPage);
		// Reaching the last page passes the following page number on, e.g. curPage 3 of pageCount
		// 3 calls PageOver(4).
		if (curPage == pageCount) {
			(uiParent as UIForJuntuanZhanbao).PageOver (curPage+1);
		}
	}
	public void CreatList(NetJunTuanZhengBa.GetBattle netAnalysis){
		// Clearing first makes a new GetBattle reply replace the rows instead of adding to them.
		ClearList ();
		for (int i = 0; i < netAnalysis.logList.Length; i++) {
			// Each row gets its own key, "logBatJT0", "logBatJT1" and so on, which the GetSprite
			// calls below use to reach it.
			Load("UIForJTZhanbao","logBatJT"+i.ToString());
			GetSprite<UIForJuntuanZhanbaoGroup>("logBatJT"+i.ToString()).Initialize();
			GetSprite<UIForJuntuanZhanbaoGroup>("logBatJT"+i.ToString()).SetParent(this);
			GetSprite<UIForJuntuanZhanbaoGroup>("logBatJT"+i.ToString()).SetGroup(netAnalysis.logList[i]);
			PutGroupToList(GetSprite<UIForJuntuanZhanbaoGroup>("logBatJT"+i.ToString()));
		}
		FillEmptyToList ();
		scrollList.UpdateCamera ();
	}

	public void CreatListScroll(NetJunTuanZhengBa.GetPageScroll netAnalysis){
		// There is no ClearList here, so these rows are added after the existing ones.
		for (int i = 0; i < netAnalysis.logList.Length; i++) {
			// Keys join the page number and the index as text, e.g. page 2, index 3 gives "log23".
			Load("UIForJTZhanbao","log"+netAnalysis._pageNo.ToString()+i.ToString());
			GetSprite<UIForJuntuanZhanbaoGroup>("log"+netAnalysis._pageNo.ToString()+i.ToString()).Initialize();
			GetSprite<UIForJuntuanZhanbaoGroup>("log"+netAnalysis._pageNo.ToString()+i.ToString()).SetParent(this);
			GetSprite<UIForJuntuanZhanbaoGroup>("log"+netAnalysis._pageNo.ToString()+i.ToString()).SetGroup(netAnalysis.logList[i]);
			PutGroupToList(GetSprite<UIForJuntuanZhanbaoGroup>("log"+netAnalysis._pageNo.ToString()+i.ToString()));
		}
		FillEmptyToList ();
		scrollList.UpdateCamera ();
	}
}
