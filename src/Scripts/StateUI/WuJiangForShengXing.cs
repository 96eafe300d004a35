/*
 * Card showing one general's stats, head picture, camp and quality frame; the star-raise panel
 * uses two of these cards, one for the current general and one for the raised general.
 */
using UnityEngine;

public class WuJiangForShengXing : CLUIGroup 
{
	protected override string sprites ()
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
		return @"
		shengxing,		UIPrefabs/UIForWuJiang/UIForShengXing,	Panel;
		";
	}
	public override void Initialize()
	{
		base.Initialize();
		GetSprite<ZhengYingItem>("zhenying").Initialize();
		GetSprite<WuJiangKaItem>("WuJiangKaItem").Initialize();
	}
	
	public void SetWuJiangKa(GeneralView.OneGeneral _general)
	{
		// Selects the WuJiangKaItem child sprite named after the quality number.
		GetSprite<WuJiangKaItem>("WuJiangKaItem").ShowSprite(_general.quality.ToString());
		GetSprite<ZhengYingItem>("zhenying").SetZhenYing(_general.country_id);
		GetSprite<SpriteText>("bingli").Text = _general.sol.ToString();
		GetSprite<SpriteText>("dengji").Text = _general.level.ToString();
		GetSprite<SpriteText>("fangyu").Text = _general.def.ToString();
		GetSprite<SpriteText>("gongji").Text = _general.att.ToString();
		GetSprite<SpriteText>("xingming").Text = _general.name;
		GetSprite<SpriteText>("xueliang").Text = _general.hp.ToString();
		GUIUtils.SetButtonTexture(GetSprite("head") as UIButton, _general.head);
	}
}
