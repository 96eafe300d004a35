/*
 * Result popup after a merge, showing the equipment's old and new effect, name and picture. SetUI
 * also writes the new name and picture into the _changedequip of the UIForZhuangBeiQiangHua two
 * uiParent steps up, then refreshes the view. If that equip is the one the general wears, the
 * group five steps up resends its request; otherwise the KeXuanZhuangBeiGroupForWuJiangXinXi card
 * three steps up is redrawn. These casts depend on the exact nesting depth, so moving the popup
 * elsewhere in the hierarchy makes them fail.
 */
using UnityEngine;

public class UIForHeChengChengGong : CLUIGroup 
{
	protected override string sprites()
    {
        return @"
		guanbi,		guanbi,		Button;
		queding,	queding,	Button;
		lastShuZhi,	HeChengQian/DengJi,				Label;
		lastMing,	HeChengQian/ZhuangBeiMing,		Label;
		lastTu,		HeChengQian/ZhuangBeiTuPian,	Button;
		nextShuZhi,	HeChengHou/DengJi,				Label;
		nextMing,	HeChengHou/ZhuangBeiMing,		Label;
		nextTu,		HeChengHou/ZhuangBeiTuPian,	Button;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }
	public override void Initialize()
	{
		base.Initialize ();
		this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		this.GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
		// Both buttons only close the popup; OnGuanBi destroys the object two uiParent steps up
		// rather than this popup alone.
		this.GetSprite<UIButton>("queding").methodToInvoke ="OnGuanBi";
		this.transform.localPosition = new Vector3(0,0,-20);
	}

	public void SetUI(GeneralView.MergeUp  netAnalysis)
	{
		
		this.GetSprite<SpriteText>("lastShuZhi").Text = netAnalysis.oldEffect.ToString();
		this.GetSprite<SpriteText>("lastMing").Text=netAnalysis.oldName;
		GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("lastTu"),netAnalysis.oldPic);
		this.GetSprite<SpriteText>("nextShuZhi").Text = netAnalysis.newEffect.ToString();
		this.GetSprite<SpriteText>("nextMing").Text=netAnalysis.newName;
		GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("nextTu"),netAnalysis.newPic);
		GeneralView.OneEquip equip =((UIForZhuangBeiQiangHua)uiParent.uiParent)._changedequip;
		equip.equipName = netAnalysis.newName;
		equip.equipPic = netAnalysis.newPic;
		if(equip.equipId == ((UIForZhuangBeiQiangHua)uiParent.uiParent).geneEquipID)
		{
			((UIZhuangbeiGroupForWuJiangXinXi)uiParent.uiParent.uiParent.uiParent.uiParent).ReSendMsg();
		}
		else 
		{
			((KeXuanZhuangBeiGroupForWuJiangXinXi)uiParent.uiParent.uiParent).SetWuPinKa(equip,((UIForZhuangBeiQiangHua)uiParent.uiParent).geneEquipID);
		}
	}
	public void SetQua(int qua)
	{
		// The old and new names get the same color, since one quality value is passed for both.
		this.GetSprite<CLUILabel>("lastMing").NormalColor = Zhuangbeiming_ChangeColor(qua);
		this.GetSprite<CLUILabel>("nextMing").NormalColor = Zhuangbeiming_ChangeColor(qua);
	}
	void OnGuanBi()
	{
		Destroy(uiParent.uiParent.gameObject);
	}
	/// <summary>
	/// Static, so it needs no instance; 1 and any value outside 2 to 6 return baise.
	/// </summary>
	public static CLUILabel.Enum_NormalColor Zhuangbeiming_ChangeColor( int _quality)
	{
		switch(_quality)
		{
		case 2:
			return CLUILabel.Enum_NormalColor.Green;
		case 3:
			return CLUILabel.Enum_NormalColor.Lan;
		case 4:
			return CLUILabel.Enum_NormalColor.Zi;
		case 5:
			return CLUILabel.Enum_NormalColor.Cheng;
		case 6:
			return CLUILabel.Enum_NormalColor.Hong;
		default:
			return CLUILabel.Enum_NormalColor.baise;
		}
	}
}
