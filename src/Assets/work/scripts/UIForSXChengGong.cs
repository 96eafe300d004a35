/*
 * Popup shown after a general's star rise. It compares old and new defence, attack and hp, and
 * shows the new name, head, quality frame and quality colour. Both of its buttons close it through
 * OnQueDing, which first has the UIForWuJiang three levels up reload its star-up tab.
 */
using UnityEngine;
using GeneralView;

public class UIForSXChengGong : CLUIGroup {

	protected override string sprites ()
	{
		return @"
		fangyu,		fangyu,		Label;
		gongji,		gongji,		Label;
		shengming,	shengming,	Label;
		xingming,	xingming,	Label;
		head,		WuJiangka/head,		Button;
		WuJiangKaItem,	WuJiangka/WuJiangKaItem,	Item;
		wjxm,		WuJiangka/xingming,	Label;
		queding,	queding,	Button;
		guanbi,		guanbi,		Button;
		";
	}
	protected override string resources ()
	{
		return string.Empty;
	}
	public override void Initialize ()
	{
		base.Initialize ();
		// Placed at the grandparent's position, 20 units less in z.
		transform.position = new Vector3(uiParent.uiParent.transform.position.x,uiParent.uiParent.transform.position.y,uiParent.uiParent.transform.position.z - 20);
		GetSprite<WuJiangKaItem>("WuJiangKaItem").Initialize();
		GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("queding").methodToInvoke = "OnQueDing";
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnQueDing";
	}

	public void SetUI(OneGeneral lastGeneral,OneGeneral newGeneral){
		GetSprite<SpriteText>("fangyu").Text = "防御：" + lastGeneral.def.ToString() + "->" + newGeneral.def.ToString();
		GetSprite<SpriteText>("gongji").Text = "攻击：" + lastGeneral.att.ToString() + "->" + newGeneral.att.ToString();
		GetSprite<SpriteText>("shengming").Text = "生命：" + lastGeneral.hp.ToString() + "->" + newGeneral.hp.ToString();
		GetSprite<SpriteText>("xingming").Text = newGeneral.name;
		GetSprite<CLUILabel>("xingming").NormalColor = WuJiangming_ChangeColor(newGeneral.quality);
		GUIUtils.SetButtonTexture(GetSprite<UIButton>("head"),newGeneral.head);
		// The quality number is the key of one of WuJiangKaItem's groups.
		GetSprite<WuJiangKaItem>("WuJiangKaItem").ShowSprite(newGeneral.quality.ToString(),false);
		GetSprite<SpriteText>("wjxm").Text = newGeneral.name;
	}

	void OnQueDing(){
		((UIForWuJiang)uiParent.uiParent.uiParent).OnShengXing();
		Destroy(gameObject);
	}

	/// <summary>
	/// Qualities 2 to 6 get their own colour; 0, 1 and any other value fall to baise.
	/// </summary>
	CLUILabel.Enum_NormalColor WuJiangming_ChangeColor(int _quality){
		//品质 0 灰色1白色	2绿色	3蓝色	4紫色	5橙色	6红色
		switch(_quality){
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
