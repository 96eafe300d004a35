/*
 * Shows one fixed general card for the newbie guide. Awake calls Initialize, which registers the
 * widgets, initializes the two Item children and then fills every label, icon and price with
 * constants.
 */
using UnityEngine;
public class UINewbieWujiangka : CLUIGroup {
	public UINewbieWujiangka()
	{
	}
    private void Awake()
    {
        Initialize();
    }
	
	
	protected override string sprites()
	{
		return
		@"
		Button,			Button,			Button;
		head,			head,			Button;
		zhenying,		zhenying,		Item;
		WuJiangKaItem,	WuJiangKaItem,	Item;
		fangyu,			Label/fangyu,	Label;
		gongji,			Label/gongji,	Label;
		xingming,		Label/xingming,	Label;
		xueliang,		Label/xueliang,	Label;
		huafei,			Label/huafei,	Label;
		tongbi,			tongbi,			Button;
		yuanbao,		yuanbao,		Button;
		Di,				Di,				Button;
		";
	}

	protected override string resources()
	{
		return
		@"
		";
	}
	public override void Initialize()
	{
		base.Initialize();
		InitItem();
        SetInfo();
	}
	private void InitItem()
	{
		GetSprite<CLUIItem>("zhenying").Initialize();
		GetSprite<CLUIItem>("WuJiangKaItem").Initialize();
	}
    private void SetInfo()
    {
        // These texts are constants, not read from player or server data, so the card looks the
        // same for every player.
        GetSprite<SpriteText>("xingming").Text = "曹仁";
        GetSprite<SpriteText>("gongji").Text = "84";
        GetSprite<SpriteText>("fangyu").Text = "56";
        GetSprite<SpriteText>("xueliang").Text = "164";
        GetSprite<SpriteText>("huafei").Text = "2000";
        GetSprite<CLUIItem>("zhenying").ShowSprite("wei", true);
        GetSprite<CLUIItem>("WuJiangKaItem").ShowSprite("2", true);
        // Scale is used for visibility here: yuanbao is hidden and tongbi is shown.
        GetSprite<UIButton>("yuanbao").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("tongbi").transform.localScale = Vector3.one;
        GUIUtils.SetButtonTexture(GetSprite<UIButton>("head"), "WuJiang/caoren");
        
    }
}
