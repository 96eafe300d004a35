/*
 * Paged list of general cards, three per page in one row. SetList rebuilds the cards from a server
 * array. The button set through SetWuJiangKaButton is kept in the public fields, so cards built
 * later get it too. ScrollToPage and SetList both keep the arrow buttons and the page label in
 * step with the page. Arrows are hidden by scaling them to zero, and clicks go to OnYou and OnZuo.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;
public class ListForWuJiang : CLUIList {

	public string buttonName;
	public MonoBehaviour buttonScript;
	public string buttonMethod;
	/// <summary>
	/// Set by SetList and used by SetWuJiangKaButton to reach each card key, gene0 to gene(n-1); it
	/// stays 0 until the first SetList.
	/// </summary>
	public int generalsCount;


	protected override string sprites ()
	{
		return @"
		jiantouyou,	jiantouyou,	Button;
		jiantouzuo,	jiantouzuo,	Button;
		YeMa,		YeMa,		Label;
		";
	}

	protected override string resources ()
	{
		return @"
		ItemResource,	UIPrefabs/UIForWuJiang/UIWuJiangKaForWuJiang,	Group;
		confirm,		UIprefabs/UIForConfirm,		Panel;
		";
	}
	public override void Initialize ()
	{
		// Set before base.Initialize so the base layout sees three cards per container; SetList
		// also divides by this for the page count.
		xCountForEachContainer = 3;
		yCountForEachContainer = 1;
		base.Initialize ();
		GetSprite<UIButton>("jiantouyou").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("jiantouyou").methodToInvoke = "OnYou";
		GetSprite<UIButton>("jiantouzuo").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("jiantouzuo").methodToInvoke = "OnZuo";
	}
	protected override void FirstCreatListContainer ()
	{
		base.FirstCreatListContainer ();
	}

	protected override void ScrollToPage (int curPage, int pageCount)
	{
		base.ScrollToPage (curPage, pageCount);
		// Page 1 is tested first, so on a one-page list this branch is taken.
		if(curPage == 1){
			//左箭头隐藏
			GetSprite<UIButton>("jiantouzuo").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("jiantouyou").transform.localScale = Vector3.one;
		}else if(curPage == pageCount){
			//右箭头隐藏
			GetSprite<UIButton>("jiantouzuo").transform.localScale = Vector3.one;
			GetSprite<UIButton>("jiantouyou").transform.localScale = Vector3.zero;
		}else{
			//都有
			GetSprite<UIButton>("jiantouzuo").transform.localScale = Vector3.one;
			GetSprite<UIButton>("jiantouyou").transform.localScale = Vector3.one;
		}
		GetSprite<SpriteText>("YeMa").Text = curPage.ToString() + "/" + pageCount.ToString();
	}

	public void UpdateCamera(){
		scrollList.UpdateCamera();
	}

	public void SetList(GeneralView.OneGeneral[] generals){
		ClearList();
		generalsCount = generals.Length;
		// Two passes put the general whose id matches GamePlayer.Instance.curChuZhengWuJiangID
		// first, while keys keep the array index. For example, ids [5,8,9] with current id 8 load
		// gene1, then gene0 and gene2.
		for(int i = 0;i < generals.Length;i++){
			if(GamePlayer.Instance.curChuZhengWuJiangID == generals[i].id){
				Load("ItemResource","gene" + i.ToString());
				// Initialize runs before the card is filled, which also resets its stored chuzheng
				// flag.
				GetSprite<CLUIGroup>("gene" + i.ToString()).Initialize();
				PutGroupToList(GetSprite<CLUIGroup>("gene" + i.ToString()));
				GetSprite<WuJiangGroupForWuJiang>("gene" + i.ToString()).SetWuJiangKa(generals[i]);
				GetSprite<WuJiangGroupForWuJiang>("gene" + i.ToString()).SetWuJiangButton(buttonName,buttonScript,buttonMethod);
			}
		}
		for(int i = 0;i < generals.Length;i++){
			if(GamePlayer.Instance.curChuZhengWuJiangID != generals[i].id){
				Load("ItemResource","gene" + i.ToString());
				GetSprite<CLUIGroup>("gene" + i.ToString()).Initialize();
				PutGroupToList(GetSprite<CLUIGroup>("gene" + i.ToString()));
				GetSprite<WuJiangGroupForWuJiang>("gene" + i.ToString()).SetWuJiangKa(generals[i]);
				GetSprite<WuJiangGroupForWuJiang>("gene" + i.ToString()).SetWuJiangButton(buttonName,buttonScript,buttonMethod);
			}
		}

		scrollList.FillEmptyContainerToPage();
		if(generals.Length > xCountForEachContainer){
			//左箭头隐藏
			GetSprite<UIButton>("jiantouzuo").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("jiantouyou").transform.localScale = Vector3.one;
		}else{
			//左右箭头隐藏
			GetSprite<UIButton>("jiantouzuo").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("jiantouyou").transform.localScale = Vector3.zero;
		}
		if(generals.Length > 0){
			// The page count is rounded up: 7 generals / 3 per page = 2.33 → 3, giving "1/3".
			GetSprite<SpriteText>("YeMa").Text = "1/" + ((int)Mathf.Ceil(generals.Length / (float)xCountForEachContainer)).ToString();
		}else{
			GetSprite<SpriteText>("YeMa").Text = "0/0";
		}
	}

	public void SetWuJiangKaButton(string buttonName,MonoBehaviour script,string buttonMethod){
		this.buttonName = buttonName;
		this.buttonScript = script;
		this.buttonMethod = buttonMethod;
		// The scrollList check skips the loop before the list exists; the keys match those made in
		// SetList.
		for(int i = 0;scrollList != null && i < generalsCount;i++){
			GetSprite<WuJiangGroupForWuJiang>("gene" + i.ToString()).SetWuJiangButton(buttonName,buttonScript,buttonMethod);
		}
	}

	void OnYou(){
		scrollList.MoveRight();
	}

	void OnZuo(){
		scrollList.MoveLeft();
	}
}
