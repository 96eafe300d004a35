/*
 * Card for one learnable skill book. SetJiNengKa shows the book and wires the button, OnButton
 * sends a SkillBookClick with the general id and book id, and a successful reply opens the
 * learning panel for that book.
 */
using UnityEngine;

public class KeXueJiNengKaForXinXi : CLUIGroup 
{
	protected override string sprites ()
	{
		return @"
		button,			button,			Button;
		JiNengTuPian,	JiNengTuPian,	Button;
		JiNengMing,		JiNengMing,		Label;
		ShuLiang,		ShuLiang,		Label;
		";
	}
	protected override string resources ()
	{
		return @"
		xuexijineng,	UIPrefabs/UIForWuJiangXinXi/UIJiNeng/UIForXueXiJiNeng,	Panel;
		";
	}

	public override void Initialize ()
	{
		base.Initialize();
	}
	
	/// <summary>
	/// Item id of the book on show, used in the request and passed to the learning panel's
	/// SetItemID.
	/// </summary>
	int skID;
	public void SetJiNengKa(GeneralView.SkillBook skillBook)
	{
		skID = skillBook.itemId;
		GUIUtils.SetButtonTexture(GetSprite("JiNengTuPian") as UIButton, skillBook.itemPic);
		GetSprite<SpriteText>("JiNengMing").Text = skillBook.itemName;
		GetSprite<SpriteText>("ShuLiang").Text = "x " + skillBook.itemCount;
		GetSprite<UIButton>("button").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("button").methodToInvoke = "OnButton";
	}
	void OnButton()
	{
		// The general id is read from the UIForWuJiangXinXi five parent levels up, so this card
		// must sit at exactly that depth.
		gamelogic.SendMsg(new GeneralView.SkillBookClick(this, 
			(uiParent.uiParent.uiParent.uiParent.uiParent as UIForWuJiangXinXi).general.id, skID));
	}
	
	public void RecvGeneralView_SkillBookClick(GeneralView.SkillBookClick netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			Load("xuexijineng");
			GetSprite<CLUIPanel>("xuexijineng").Initialize();
			GetSprite<UIXueXiJiNengPanel>("xuexijineng").SetXueXiPanel(netAnalysis);
			GetSprite<UIXueXiJiNengPanel>("xuexijineng").SetItemID(skID);
		}
		else
		{
			// Failures show the server's reason text.
			GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}
}
