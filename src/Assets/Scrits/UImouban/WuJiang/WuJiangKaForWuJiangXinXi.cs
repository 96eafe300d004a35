/*
 * General card for the info panel that shows stats, combat power and an experience bar, and opens
 * the detail panel when clicked. SetWuJiangKa stores the general's id and wires the card's own
 * UIButton, so a card becomes clickable only once it has been filled. OnChaKanWuJiang then has the
 * parent panel load its liezhuan resource and send a request for that id.
 */
using UnityEngine;

public class WuJiangKaForWuJiangXinXi : CLUIGroup 
{
	private int id;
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
		ZhanDouLi,		ZhanDouLi,		Label;
		jingyantiao,	jingyantiao,	Button;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }
	void InitButton()
	{
		this.GetComponent<UIButton>().scriptWithMethodToInvoke = this;
		this.GetComponent<UIButton>().methodToInvoke = "OnChaKanWuJiang";
	}
	public override void Initialize ()
	{
		base.Initialize();
		this.GetSprite<ZhengYingItem>("zhenying").Initialize();
		this.GetSprite<WuJiangKaItem>("WuJiangKaItem").Initialize();
	}
    public void SetWuJiangKa(GeneralView.OneGeneral _general)
    {
        InitButton();
        id = _general.id;
        this.GetSprite<WuJiangKaItem>("WuJiangKaItem").ShowSprite(_general.quality.ToString(), false);
        this.GetSprite<ZhengYingItem>("zhenying").SetZhenYing(_general.country_id);
        this.GetSprite<SpriteText>("bingli").Text = _general.sol.ToString();
        this.GetSprite<SpriteText>("dengji").Text = _general.level.ToString();
        this.GetSprite<SpriteText>("fangyu").Text = _general.def.ToString();
        this.GetSprite<SpriteText>("gongji").Text = _general.att.ToString();
        this.GetSprite<SpriteText>("xingming").Text = _general.name;
        this.GetSprite<SpriteText>("xueliang").Text = _general.hp.ToString();
        this.GetSprite<SpriteText>("ZhanDouLi").Text = _general.warPower.ToString();
        GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("head"), _general.head);
        // The bar width is exp over exp_need, capped at 1: exp 30 with exp_need 120 gives 0.25,
        // and any exp above exp_need keeps the bar full.
        this.GetSprite<UIButton>("jingyantiao").transform.localScale = new Vector3(Mathf.Min(1, (float)_general.exp / (float)_general.exp_need), 1, 1);
    }
	void OnChaKanWuJiang()
	{
		// uiParent must declare a liezhuan resource, as UIForWuJiangXinXi does.
		uiParent.Load("liezhuan");
		uiParent.GetSprite<UIForWuJiangLieZhuan>("liezhuan").Initialize();
		uiParent.GetSprite<UIForWuJiangLieZhuan>("liezhuan").SendMsg(id);
	}
}
