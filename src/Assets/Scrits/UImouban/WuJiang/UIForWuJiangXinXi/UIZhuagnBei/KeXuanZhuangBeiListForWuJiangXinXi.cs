/*
 * Paged list of selectable equipment cards, four per page in a single row, with a YeMa page label
 * and zuo/you arrows. SetList rebuilds every card from an array and sets the label to page 1. The
 * ScrollToPage override keeps the label and arrows in step whenever the base list changes page.
 */
using UnityEngine;

public class KeXuanZhuangBeiListForWuJiangXinXi : CLUIList
{
	protected override string sprites()
    {
        return @"
		YeMa,		YeMa,		Label;
		you,		you,		Button;
		zuo,		zuo,		Button;	
		";
    }

    protected override string resources()
    {
        return @"
		ItemResource,	UIPrefabs/UIForWuJiangXinXi/UIZhuangBei/KeXuanZhuangBeiForXinXi,	Group;
		";
    }
	public override void Initialize()
	{
		base.Initialize();
		xCountForEachContainer = 4;
		yCountForEachContainer = 1;
		this.GetSprite<UIButton>("zuo").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("zuo").methodToInvoke ="OnZuo";
		this.GetSprite<UIButton>("you").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("you").methodToInvoke ="OnYou";
	}
	
	protected override void FirstCreatListContainer ()
	{
		base.FirstCreatListContainer ();
		
	}
	
	protected override void ScrollToPage (int curPage,int pageCount)
	{
		base.ScrollToPage (curPage,pageCount);
		SetYeMa(curPage,pageCount);
	}
	
	public void SetList(GeneralView.OneEquip[] equips,int geneEquipID)
	{
		ClearList();
		// Each card is loaded under its own key (equip0, equip1 and so on) so GetSprite can find
		// it; a null array yields no cards and falls through to the 0/0 branch.
		for (int i = 0; equips!=null && i < equips.Length; i++) 
		{
			Load("ItemResource","equip"+i.ToString());
			this.GetSprite<CLUIGroup>("equip"+i.ToString()).Initialize();
			PutGroupToList(this.GetSprite<CLUIGroup>("equip"+i.ToString()));
			this.GetSprite<KeXuanZhuangBeiGroupForWuJiangXinXi>("equip"+i.ToString()).SetWuPinKa(equips[i],geneEquipID);
		}
		FillEmptyToList();
		// Pages round up: 9 equips give 9/4 = 2 plus 1 for the remainder, so 3 pages, while 8 give
		// exactly 2.
		if(equips !=null && equips.Length >0)
			SetYeMa(1,equips.Length/xCountForEachContainer+(equips.Length % xCountForEachContainer ==0?0:1));
		else
			SetYeMa(0,0);
	}

	/// <summary>
	/// 当物体的位置改变时，并不会影响延迟相机的正确性，只有组变时候调用，更新相机位置
	/// </summary>
	public void UpdateCamera()
	{
		scrollList.UpdateCamera();
	}
	void SetYeMa(int curPage ,int pageCount)
	{
		this.GetSprite<SpriteText>("YeMa").Text = curPage.ToString()+"/"+pageCount.ToString();
		// With 0/0 or 1/1 both arrows are hidden, because curPage is at most 1 and also equals
		// pageCount.
		if(curPage <=1)
		{
			this.GetSprite<UIButton>("zuo").transform.localScale = new Vector3(0,0,0);
		}
		else 
		{
			this.GetSprite<UIButton>("zuo").transform.localScale = new Vector3(1,1,1);
		}
		if(curPage == pageCount)
		{
			this.GetSprite<UIButton>("you").transform.localScale = new Vector3(0,0,0);
		}
		else 
		{
			this.GetSprite<UIButton>("you").transform.localScale = new Vector3(1,1,1);
		}
	}
	void OnZuo()
	{
		ToLastPage();
	}
	void OnYou()
	{
		ToNextPage();
	}
}
