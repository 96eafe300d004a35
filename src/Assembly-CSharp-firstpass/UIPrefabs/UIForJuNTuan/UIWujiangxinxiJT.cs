/*
 * Shows one general's card inside a group. SetWuJiangKa copies the general's fields into the
 * labels, the quality sprite, the zhenying item and the head button, and makes a click on this
 * group's own UIButton call OnChaKanWuJiang. That click loads the UIForWuJiangXinXi panel, moves
 * it under the parent panel and sends its init message with an id taken from the parent, which
 * must be a UIForJuntuan.
 */
using UnityEngine;

public class UIWujiangxinxiJT : CLUIGroup
{
    /// <summary>
    /// Set from the general in SetWuJiangKa, then replaced by the parent's SetOwnGenID result when
    /// the detail panel opens.
    /// </summary>
    int id;
    #region
    protected override string sprites()
    {
        return
        @"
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
		UIForWuJiangXinXi,	UIPrefabs/UIForWuJiangXinXi,	Panel;
		";
    }
    #endregion

    /// <summary>
    /// Uses the UIButton on this group's own object, not the head sprite, and names the handler by
    /// string.
    /// </summary>
    void InitButton()
    {
        GetComponent<UIButton>().scriptWithMethodToInvoke = this;
        GetComponent<UIButton>().methodToInvoke = "OnChaKanWuJiang";
    }

    public override void Initialize()
    {
        base.Initialize();
        this.GetSprite<ZhengYingItem>("zhenying").Initialize();
        this.GetSprite<WuJiangKaItem>("WuJiangKaItem").Initialize();
    }

    #region

    public void SetWuJiangKa(GeneralView.OneGeneral _general)
    {
        // Clicks are wired here rather than in Initialize, so the group only responds once a
        // general has been set.
        InitButton();
        id = _general.id;
        this.GetSprite<WuJiangKaItem>("WuJiangKaItem").ShowSprite(_general.quality.ToString());
        this.GetSprite<ZhengYingItem>("zhenying").SetZhenYing(_general.country_id);
        this.GetSprite<SpriteText>("bingli").Text = _general.sol.ToString();
        this.GetSprite<SpriteText>("dengji").Text = _general.level.ToString();
        this.GetSprite<SpriteText>("fangyu").Text = _general.def.ToString();
        this.GetSprite<SpriteText>("gongji").Text = _general.att.ToString();
        this.GetSprite<SpriteText>("xingming").Text = _general.name;
        this.GetSprite<SpriteText>("xueliang").Text = _general.hp.ToString();
        GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("head"), _general.head);
    }
    #endregion

    void OnChaKanWuJiang()
    {
        Load("UIForWuJiangXinXi");
        this.GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").Initialize();
        // Reparenting places the detail panel under the parent panel's transform instead of under
        // this group.
        this.GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").transform.parent = this.uiParent.transform;

        // The cast throws InvalidCastException if uiParent is not a UIForJuntuan.
        id = ((UIForJuntuan)this.uiParent).SetOwnGenID();
        this.GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").SendInitMsg(id);
    }
}
