/*
 * Card for one selectable piece of equipment in a general's equipment list. SetWuPinKa stores the
 * equip and the general's equipped id, writes the level and name, shows the zhuangbeichuo marker
 * only when the two ids match, and colors the labels by quality. Clicking the transparent button
 * loads ZhuangBeiQiangHuaForXinXi as this card's child and passes it the same equip and id. After
 * a merge, UIForHeChengChengGong walks three uiParent steps up from its own level back to this
 * card and calls SetWuPinKa again to redraw it.
 */
using UnityEngine;

public class KeXuanZhuangBeiGroupForWuJiangXinXi : CLUIGroup 
{
	/// <summary>
	/// Kept from SetWuPinKa so that OnButton can hand the same equip and id on to the detail panel.
	/// </summary>
	private GeneralView.OneEquip equip;
	private int geneEquipID;
	protected override string sprites()
    {
        return @"
		dengji,		DengJi,			Label;
		ming,		ZhuangBeiMing,	Label;
		tupian,		ZhuangBeiTuPian,Button;
		button,		TouMingButton,	Button;
		zhuangbeichuo,	zhuangbeichuo,	Group;
		";
    }

    protected override string resources()
    {
        return @"
		ItemResource,	UIPrefabs/UIForWuJiangXinXi/UIZhuangBei/ZhuangBeiQiangHuaForXinXi,	Panel;
		";
    }
	public override void Initialize()
	{
		base.Initialize ();
		InitButton();
	}
	public void SetWuPinKa(GeneralView.OneEquip _equip,int _geneEquipID)
	{
		equip = _equip;
		geneEquipID=_geneEquipID;
		this.GetSprite<SpriteText>("dengji").Text = "等级："+equip.equipLevel;
		this.GetSprite<SpriteText>("ming").Text= equip.equipName;
		if(geneEquipID == equip.equipId)
		{
			this.GetSprite<CLUIGroup>("zhuangbeichuo").transform.localScale = Vector3.one;
		}
		else 
		{
			this.GetSprite<CLUIGroup>("zhuangbeichuo").transform.localScale = Vector3.zero;
		}
		Zhuangbeiming_ChangeColor( _equip.genQuality);
		GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("tupian"),_equip.equipPic);
	}
	void InitButton()
	{
		this.GetSprite<UIButton>("button").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("button").methodToInvoke = "OnButton";
	}
	void OnButton()
	{
		Load("ItemResource");
		this.GetSprite<CLUIPanel>("ItemResource").Initialize();
		this.GetSprite<UIForZhuangBeiQiangHua>("ItemResource").SetZhuangBeiXinXi(equip,geneEquipID);
	}
	void Zhuangbeiming_ChangeColor( int _quality)
	{
		// Qualities 1 to 6 map to baise, Green, Lan, Zi, Cheng and Hong. Any other value leaves
		// both labels in whatever color they already had, unlike the static mapper in
		// UIForHeChengChengGong, which falls back to baise.
		switch(_quality)
		{
		case 1:
			this.GetSprite<CLUILabel>("ming").NormalColor = CLUILabel.Enum_NormalColor.baise;
			this.GetSprite<CLUILabel>("dengji").NormalColor = CLUILabel.Enum_NormalColor.baise;
			break;
		case 2:
			this.GetSprite<CLUILabel>("ming").NormalColor = CLUILabel.Enum_NormalColor.Green;
			this.GetSprite<CLUILabel>("dengji").NormalColor = CLUILabel.Enum_NormalColor.Green;
			break;
		case 3:
			this.GetSprite<CLUILabel>("ming").NormalColor = CLUILabel.Enum_NormalColor.Lan;
			this.GetSprite<CLUILabel>("dengji").NormalColor = CLUILabel.Enum_NormalColor.Lan;
			break;
		case 4:
			this.GetSprite<CLUILabel>("ming").NormalColor = CLUILabel.Enum_NormalColor.Zi;
			this.GetSprite<CLUILabel>("dengji").NormalColor = CLUILabel.Enum_NormalColor.Zi;
			break;
		case 5:
			this.GetSprite<CLUILabel>("ming").NormalColor = CLUILabel.Enum_NormalColor.Cheng;
			this.GetSprite<CLUILabel>("dengji").NormalColor = CLUILabel.Enum_NormalColor.Cheng;
			break;
		case 6:
			this.GetSprite<CLUILabel>("ming").NormalColor = CLUILabel.Enum_NormalColor.Hong;
			this.GetSprite<CLUILabel>("dengji").NormalColor = CLUILabel.Enum_NormalColor.Hong;
			break;
		}
	}
}
