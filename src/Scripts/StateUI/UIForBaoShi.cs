/*
 * Star-raise panel showing the current and raised general side by side, the gold cost, and a
 * progress percentage drawn both as digits and as a red fill. Each press of peiyang sends
 * StarRaiseUp, and the reply updates gold, cost and progress. At 100 percent the panel opens the
 * success panel on its parent and destroys itself.
 */
using UnityEngine;

public class UIForShengXing : CLUIPanel1 
{
	/// <summary>
	/// Found by child name in Initialize; draws the percentage text.
	/// </summary>
	NumberMaker numberMaker;
	/// <summary>
	/// Both generals are kept from SetShengXingPanel so the success panel can receive them at 100
	/// percent.
	/// </summary>
	GeneralView.OneGeneral curgeneral;
	GeneralView.OneGeneral newgeneral;
	public UIForShengXing ()
	{
		
	}
	
	protected override string sprites ()
	{
		return @"
		peiyang,	button,		Button;
		duihao,		duihao,		Button;
		guanbi,		guanbi,		Button;
		hongdi,		hongdi,		Button;
		xiaohao,	xiaohao,	Label;
		newTX,		newTX,		Button;
		curTX,		curTX,		Button;
		newWuJiang,	newWuJiang,	Group;
		curWuJiang,	curWuJiang, Group";
	}
	protected override string resources ()
	{
		return string.Empty;
	}
	
	public override void Initialize ()
	{
		base.Initialize ();
		numberMaker = transform.Find("NumberMaker").GetComponent<NumberMaker>();
		GetSprite<WuJiangForShengXing>("newWuJiang").Initialize();
		GetSprite<WuJiangForShengXing>("curWuJiang").Initialize();
		GetSprite<UIButton>("peiyang").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("peiyang").methodToInvoke = "OnPeiYang";
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		GUIUtils.SetButtonTexture(GetSprite("hongdi") as UIButton, "other/man_gai");
	}
	
	public void SetShengXingPanel(GeneralView.StarRaiseClick netAnalysis)
	{
		curgeneral = netAnalysis.curGeneral;
		newgeneral = netAnalysis.newGeneral;
		GetSprite<SpriteText>("xiaohao").Text = "培养消耗元宝：" + netAnalysis.needGold;
		numberMaker.MakeNum(netAnalysis.curPercent + "%");
		SetHongdi(netAnalysis.curPercent);
		(this.GetSprite("newWuJiang") as WuJiangForShengXing).SetWuJiangKa(netAnalysis.newGeneral);
		(this.GetSprite("curWuJiang") as WuJiangForShengXing).SetWuJiangKa(netAnalysis.curGeneral);
	}
	
	public void RecvStarRaiseUp(GeneralView.StarRaiseUp netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
			// Refreshes the main UI's labels after the gold change.
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			if (netAnalysis.curPercent == 100)
			{
				GMLog.CreatGMLog("升星成功！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
				uiParent.Load("chenggong");
				uiParent.GetSprite<CLUIGroup>("chenggong").Initialize();
				uiParent.GetSprite<UIForSXChengGong>("chenggong").SetUI(curgeneral, newgeneral);
				Destroy(gameObject);
			}
			else
			{
				GetSprite<SpriteText>("xiaohao").Text = "培养消耗元宝：" + netAnalysis.needGold;
				numberMaker.MakeNum(netAnalysis.curPercent + "%");
			}
			SetHongdi(netAnalysis.curPercent);
		}
		else
		{
			GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}
	
	void SetHongdi(float _precent)
	{
		(GetSprite("hongdi") as SpriteRoot).SetUVs(new Rect(0,0,1,_precent / 100f));
		(GetSprite("hongdi") as SpriteRoot).SetSize(279, 229 * _precent / 100f);
	}
	
	void OnGuanBi()
	{
		PClose();
	}
	void OnPeiYang()
	{
		// Requires uiParent to be a WuJiangGroupForWuJiang, whose general id is sent.
		gamelogic.SendMsg(new GeneralView.StarRaiseUp(this, ((WuJiangGroupForWuJiang)uiParent).general.id));
	}
}
