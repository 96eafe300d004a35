/*
 * Paged list of learnable skill-book cards, four per page, with a page label and left and right
 * buttons that hide at the ends. SetList rebuilds every card and sets the label, and ScrollToPage
 * keeps the label current as the user pages.
 */
using UnityEngine;

public class KeXueJiNengListForWuJiangXinXi : CLUIList 
{
	protected override string sprites ()
	{
		return @"
		YeMa,		YeMa,		Label;
		you,		you,		Button;
		zuo,		zuo,		Button;
		";
	}
	protected override string resources ()
	{
		return @"
		kexuejineng,	UIPrefabs/UIForWuJiangXinXi/UIJiNeng/KeXueJiNengForXinXi,	Group;
		";
	}
	public override void Initialize ()
	{
		base.Initialize();
		// Four cards per page; SetList's page count divides by this value.
		xCountForEachContainer = 4;
		yCountForEachContainer = 1;
		GetSprite<UIButton>("zuo").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("zuo").methodToInvoke = "OnZuo";
		GetSprite<UIButton>("you").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("you").methodToInvoke = "OnYou";
	}
	int totalPage;
	int curPage;
	protected override void FirstCreatListContainer ()
	{
		base.FirstCreatListContainer();
	}
	protected override void ScrollToPage (int curPage, int pageCount)
	{
		base.ScrollToPage (curPage, pageCount);
		SetYeMa(curPage, pageCount);
	}
	public void SetList(GeneralView.SkillBook[] skillBook)
	{
		ClearList();
		// A null array is treated like an empty one.
		for (int i = 0; skillBook != null && i < skillBook.Length; i++)
		{
			Load("kexuejineng", "jineng" + i);
			GetSprite<CLUIGroup>("jineng" + i).Initialize();
			PutGroupToList(GetSprite<CLUIGroup>("jineng" + i));
			GetSprite<KeXueJiNengKaForXinXi>("jineng" + i).SetJiNengKa(skillBook[i]);
		}
		FillEmptyToList();
		if (skillBook != null && skillBook.Length > 0)
			SetYeMa(1, skillBook.Length / xCountForEachContainer + (skillBook.Length % xCountForEachContainer == 0?0:1));
		else
			SetYeMa(0, 0);
	}
	void SetYeMa(int curPage, int pageCount)
	{
		GetSprite<SpriteText>("YeMa").Text = curPage.ToString() + "/" + pageCount.ToString();
		if (curPage <= 1)
		{
			GetSprite("zuo").transform.localScale = Vector3.zero;
		}
		else 
		{
			GetSprite("zuo").transform.localScale = Vector3.one;
		}
		
		// On a single page both tests hold, so both arrows hide.
		if (curPage == pageCount)
		{
			GetSprite("you").transform.localScale = Vector3.zero;
		}
		else 
		{
			GetSprite("you").transform.localScale = Vector3.one;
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
