/*
 * Read-only general card for the detail panel. Its two SetWuJiangKa overloads write the same
 * labels, quality sprite, faction item and head picture, one from a GeneralView.OneGeneral and the
 * other from a NetHotel.ShowGeneral. Initialize must run first, because it initializes the
 * ZhengYingItem and WuJiangKaItem children that both overloads drive. Unlike
 * WuJiangKaForWuJiangXinXi, this card has no click handler and no experience bar.
 */
using UnityEngine;

public class WuJiangKaForWuJiangLieZhuan : CLUIGroup 
{
	protected override string sprites()
    {
        return @"
		head,			head,			Button;
		zhenying,		zhenying,		Item;
		WuJiangKaItem,	WuJiangKaItem,	Item;
		bingli,			Label/bingli,	Label;
		dengji,			Label/dengji,	Label;
		fangyu,			Label/fangyu,	Label;
		gongji,			Label/gongji,	Label;
		xingming,		Label/xingming,	Label;
		xueliang,		Label/xueliang,	Label;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }
	public override void Initialize()
	{
		base.Initialize ();
		this.GetSprite<ZhengYingItem>("zhenying").Initialize();
		this.GetSprite<WuJiangKaItem>("WuJiangKaItem").Initialize();
	}
    public void SetWuJiangKa(GeneralView.OneGeneral _general)
    {
        // Quality reaches the item as its number in text; for example, quality 4 is passed as "4".
        this.GetSprite<WuJiangKaItem>("WuJiangKaItem").ShowSprite(_general.quality.ToString(), false);
        this.GetSprite<ZhengYingItem>("zhenying").SetZhenYing(_general.country_id);
        this.GetSprite<SpriteText>("bingli").Text = _general.sol.ToString();
        this.GetSprite<SpriteText>("dengji").Text = _general.level.ToString();
        this.GetSprite<SpriteText>("fangyu").Text = _general.def.ToString();
        this.GetSprite<SpriteText>("gongji").Text = _general.att.ToString();
        this.GetSprite<SpriteText>("xingming").Text = _general.name;
        this.GetSprite<SpriteText>("xueliang").Text = _general.hp.ToString();
        GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("head"), _general.head);
    }
    //酒馆
	public void SetWuJiangKa(NetHotel.ShowGeneral netAnalysis)
	{
		this.GetSprite<WuJiangKaItem>("WuJiangKaItem").ShowSprite(netAnalysis.quality.ToString(),false);
		this.GetSprite<ZhengYingItem>("zhenying").SetZhenYing(netAnalysis.country);
		this.GetSprite<SpriteText>("bingli").Text = netAnalysis.soldiers.ToString();
		this.GetSprite<SpriteText>("dengji").Text = netAnalysis.level.ToString();
		this.GetSprite<SpriteText>("fangyu").Text = netAnalysis.def.ToString();
		this.GetSprite<SpriteText>("gongji").Text = netAnalysis.att.ToString();
		this.GetSprite<SpriteText>("xingming").Text = netAnalysis.name;
		this.GetSprite<SpriteText>("xueliang").Text = netAnalysis.hp.ToString();
		GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("head"),netAnalysis.head);
	}
}
