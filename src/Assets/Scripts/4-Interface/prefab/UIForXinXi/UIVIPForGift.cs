/*
 * Handles VIP gift rewards with three classes. FirstForVipGift shows one reward either as a
 * character card when its type is "gene" or as a plain item. For an item, the name and quality
 * colour go on the parent's Label_wupinming label. ItemForVipGift writes strings into up to five
 * number displays. ListForVipGift builds a paged list of VIPGiftGroup entries, three to a page,
 * and shows the left and right arrows according to the page.
 */
using UnityEngine;
public class FirstForVipGift : CLUIGroup {
	
	public NetVipGift.gen genInfo;
	
	/// <summary>
	/// The first column is the GetSprite key and the second is the child path, so dengji is found
	/// under Label/dengji.
	/// </summary>
	protected override string sprites()
	{
		return @"
		head,		head,			Button;
		dengji,		Label/dengji,	Label;
		xingming,	Label/xingming,	Label;
		WuJiangKaItem,	WuJiangKaItem,		Item;
		zhenying,	zhenying,		Item;
		Di,			Di,				Button";
	}
	
	protected override string resources()
	{
		return string.Empty;
	}
	
	public override void Initialize()
	{
		base.Initialize();
		genInfo = new NetVipGift.gen();
	}
	public void SetWuJiangKa(NetVipGift.gen _gen)
	{
		GUIUtils.SetButtonTexture(GetSprite<UIButton>("head"),_gen.head);
		// Both branches write the parent's Label_wupinming and wupinkuang, so the parent group
		// must contain those controls.
		if(_gen.type == "gene"){
			uiParent.GetSprite<SpriteText>("Label_wupinming").Text = string.Empty;
			GetSprite<SpriteText>("xingming").Text = _gen.name + " x" + _gen.count;
			uiParent.GetSprite<UIButton>("wupinkuang").transform.localScale = Vector3.zero;
						
			GetSprite<SpriteText>("dengji").Text = _gen.level.ToString();
			
			GetSprite<CLUIItem>("WuJiangKaItem").Initialize();
			GetSprite<CLUIItem>("zhenying").Initialize();
			
			GetSprite<CLUIItem>("WuJiangKaItem").transform.localScale = Vector3.one;
			GetSprite<CLUIItem>("zhenying").transform.localScale = Vector3.one;
			
			
			GetSprite<WuJiangKaItem>("WuJiangKaItem").ShowSprite(_gen.quality.ToString(),true);

			// Country ids 0 to 3 pick a faction icon and -100 passes an empty name. Any other id
			// leaves the icon as it was.
			switch(_gen.country_id)
			{
				case 0:
					GetSprite<CLUIItem>("zhenying").ShowSprite("qun",true);
					break;
				case 1:
					GetSprite<CLUIItem>("zhenying").ShowSprite("wei",true);
					break;
				case 2:
					GetSprite<CLUIItem>("zhenying").ShowSprite("shu",true);
					break;
				case 3:
					GetSprite<CLUIItem>("zhenying").ShowSprite("wu",true);
					break;	
				case -100:
					GetSprite<CLUIItem>("zhenying").ShowSprite(string.Empty,true);
					break;
			}
		}else{
			GetSprite<SpriteText>("xingming").Text = string.Empty;
			uiParent.GetSprite<SpriteText>("Label_wupinming").Text = _gen.name + " x" + _gen.count;
			
			// Quality 2 to 6 maps to green, blue, purple, orange and red. Every other value, 0 and
			// 1 included, uses baise.
			switch(_gen.quality)
			{
			case 2:
				((CLUILabel)uiParent.GetSprite<SpriteText>("Label_wupinming")).NormalColor = CLUILabel.Enum_NormalColor.Green;
				break;
			case 3:
				((CLUILabel)uiParent.GetSprite<SpriteText>("Label_wupinming")).NormalColor = CLUILabel.Enum_NormalColor.Lan;
				break;
				case 4:
				((CLUILabel)uiParent.GetSprite<SpriteText>("Label_wupinming")).NormalColor = CLUILabel.Enum_NormalColor.Zi;
				break;
				case 5:
				((CLUILabel)uiParent.GetSprite<SpriteText>("Label_wupinming")).NormalColor = CLUILabel.Enum_NormalColor.Cheng;
				break;
				case 6:
					
				((CLUILabel)uiParent.GetSprite<SpriteText>("Label_wupinming")).NormalColor = CLUILabel.Enum_NormalColor.Hong;
					
				break;
				default:
				((CLUILabel)uiParent.GetSprite<SpriteText>("Label_wupinming")).NormalColor = CLUILabel.Enum_NormalColor.baise;
				break;
			}
			uiParent.GetSprite<UIButton>("wupinkuang").transform.localScale = Vector3.one;
			
			
			GetSprite<SpriteText>("dengji").Text = string.Empty;
			// In item mode the card frame and faction icon are hidden by zero scale, so a reused
			// group shows correctly whichever type came before.
			GetSprite<CLUIItem>("WuJiangKaItem").transform.localScale = Vector3.zero;
			GetSprite<CLUIItem>("zhenying").transform.localScale = Vector3.zero;
		}
	}
}
public class ItemForVipGift : CLUIItem {
	
	protected override string sprites()
	{
		return @"
		yuan2,		yuanFifty,		Group;
		yuan5,	yuanFiveHund,	Group;
		yuan3,		yuanHund,		Group;
		yuan1,		yuanOne,		Group;
		yuan4,	yuanTwoHund,	Group;
		";
	}
	
	public override void Initialize()
	{
		base.Initialize();
	}
	/// <summary>
	/// Element i-1 goes to display yuan i, so _list[0] fills yuan1. Only yuan1 to yuan5 exist, so
	/// the array can hold at most five strings.
	/// </summary>
	public void SetLevelList(string[] _list)
	{
		for (int i = 1; i <= _list.Length; i++)
		{
			GetSprite<CLUIGroup>("yuan" + i.ToString()).GetComponentInChildren<NumberMaker>().MakeNum(_list[i-1]);
		}
	}
}
public class ListForVipGift:CLUIList
{
	int pageAllCount;
	int pageNo;
	protected override string sprites()
	{
		return @"
		you,	you,	Button;
		zuo,	zuo,	Button;
		";
	}
	
	protected override string resources()
	{
		return @"
		VipResource,	UIPrefabs/UIVIPForGift,	Group;
		";
	}
	
	public override void Initialize()
	{
		base.Initialize();
		InitButton();
		// Three entries side by side in one row make one page, and the page count below depends on
		// this.
		xCountForEachContainer = 3;
		yCountForEachContainer = 1;
	}
	/// <summary>
	/// Scrolling through the base class refreshes the arrows so they match the new page.
	/// </summary>
	protected override void ScrollToPage(int curPage, int pageCount)
	{
		base.ScrollToPage(curPage, pageCount);
		ShowJianTou(curPage,pageCount);
	}
	public void SetList(NetVipGift.GetCurStatus netAnalysis ,int begin , int last)
	{
		// Clears earlier entries so repeated calls do not stack groups.
		ClearList();
		pageAllCount = last;
		pageNo = begin;
		// Loads entries begin to last-1 under the names vip0, vip1 and so on. netAnalysis.gift
		// must reach index last-1.
		for(int i = begin;i <last;i++)
		{
			Load("VipResource", "vip"+i.ToString());
			GetSprite<CLUIGroup>("vip"+i.ToString()).Initialize();
			PutGroupToList(GetSprite<CLUIGroup>("vip"+i.ToString()));
			GetSprite<VIPGiftGroup>("vip"+i.ToString()).SetVIPGift(netAnalysis.gift[i]);
		}
		FillEmptyToList();
		// Rounds the page count up. For example, begin 0 and last 7 give 7 entries; 7 % 3 is 1, so
		// there are 7/3+1 = 3 pages. With last 6 there are exactly 2 pages.
		if((last-begin)>xCountForEachContainer)
		{
			if((last-begin)%xCountForEachContainer == 0)
			{
				ShowJianTou(1,(last - begin) / xCountForEachContainer);
			}else{
				ShowJianTou(1,(last - begin) / xCountForEachContainer + 1);
			}
			
		}else{
			// Three or fewer entries fit on one page, so both arrows are hidden.
			ShowJianTou(1,1);
			GetSprite<UIButton>("zuo").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("you").transform.localScale = Vector3.zero;
		}
		
		scrollList.UpdateCamera();
	}
	public void InitButton()
	{
		this.GetSprite<UIButton>("you").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("you").methodToInvoke = "OnYou";
		this.GetSprite<UIButton>("zuo").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("zuo").methodToInvoke = "OnZuo";
	}
	/// <summary>
	/// Left shows only after page 1 and right only before the last page. On page 2 of 3 both show.
	/// A count of 1 hides both.
	/// </summary>
	public void ShowJianTou(int curPage, int pageAllCount)
	{
		if(pageAllCount != 1){
			
			if(curPage > 1)
			{
				GetSprite<UIButton>("zuo").transform.localScale = Vector3.one;
			}
			else{
				GetSprite<UIButton>("zuo").transform.localScale = Vector3.zero;
			}
			
			if( curPage < pageAllCount)
			{
				GetSprite<UIButton>("you").transform.localScale = Vector3.one;
			}
			else{
				GetSprite<UIButton>("you").transform.localScale = Vector3.zero;
			}
		}else{
			
				GetSprite<UIButton>("zuo").transform.localScale = Vector3.zero;
				GetSprite<UIButton>("you").transform.localScale = Vector3.zero;
		}
		
	}
	
	/// <summary>
	/// Arrow buttons reach these handlers by name through InitButton, so the names must stay in
	/// step.
	/// </summary>
	public void OnYou()
	{
		ToNextPage();
	}
	public void OnZuo()
	{
		ToLastPage();
	}
}
