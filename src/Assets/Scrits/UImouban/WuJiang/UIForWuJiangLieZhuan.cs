/*
 * Detail panel for one general: it fills a level-cap line, the skill name and text, a description,
 * a comma-joined lineup, a name and an embedded card, from either of two message types. SendMsg
 * posts a GeneralClick request. RecvGeneralView_GeneralClick takes the GeneralClick reply and, on
 * success, passes it to the matching SetLieZhuan overload. The other overload takes a
 * NetHotel.ShowGeneral. Initialize must run before either overload, because it parents and
 * initializes the WuJiangKa card that both of them write into.
 */
using UnityEngine;

public class UIForWuJiangLieZhuan : CLUIPanel1 
{
	protected override string sprites()
    {
        return @"
		guanbi,		guanbi,		Button;
		jineng,		jineng,		Button;
		dengjishangxian,	Label/dengjishangxian,		Label;
		JiNengName,			Label/JiNeng,				Label;
		JiNengMiaoShu,		Label/JiNengMiaoShu,		Label;
		MiaoShu,			Label/MiaoShu,				Label;
		zhenfa,				Label/zhenfa,				Label;
		xingming,			Label/xingming,				Label;
		WuJiangKa,	WuJiangKa,	Group;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

	public override void Initialize()
	{
		base.Initialize ();
		// Buttons find their handler through a method-name string, so renaming OnGuanBi breaks the
		// link without any compile error.
		this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		this.GetSprite<WuJiangKaForWuJiangLieZhuan>("WuJiangKa").SetParent(this);
		this.GetSprite<WuJiangKaForWuJiangLieZhuan>("WuJiangKa").Initialize();
	}
	//列传
	public void RecvGeneralView_GeneralClick(GeneralView.GeneralClick  netAnalysis)
	{
		// Only a flag of 1 fills the panel; any other reply leaves the current text as it was.
		if(netAnalysis.flag == 1)
		{
			SetLieZhuan(netAnalysis);
		}
		else 
		{
			
		}
	}
	public void SendMsg(int id)
	{
		gamelogic.SendMsg(new GeneralView.GeneralClick(this,id));
	}
	public void SetLieZhuan(GeneralView.GeneralClick  netAnalysis)
	{
		this.GetSprite<SpriteText>("dengjishangxian").Text = "武将等级上限："+netAnalysis.maxLevel.ToString();
		this.GetSprite<SpriteText>("JiNengName").Text = netAnalysis.skillName;
		this.GetSprite<SpriteText>("JiNengMiaoShu").Text = netAnalysis.skillDescr;
		this.GetSprite<SpriteText>("MiaoShu").Text = netAnalysis.goldSay;
		this.GetSprite<SpriteText>("xingming").Text = netAnalysis.general.name;
		// The first entry seeds the label and the loop adds a comma before each later entry, so
		// lineup {"a","b","c"} becomes "a,b,c" with no trailing comma.
		this.GetSprite<SpriteText>("zhenfa").Text=netAnalysis.lineup[0];
		for (int i = 1; i < netAnalysis.lineup.Length; i++) 
		{
			this.GetSprite<SpriteText>("zhenfa").Text += ","+netAnalysis.lineup[i];
		}
        this.GetSprite<WuJiangKaForWuJiangLieZhuan>("WuJiangKa").SetWuJiangKa(netAnalysis.general);
		// When the skill has no picture, the jineng button is hidden by scaling it to zero instead
		// of being given a texture.
		if(netAnalysis.skillPic.Equals(string.Empty))
		{
			this.GetSprite<UIButton>("jineng").transform.localScale = Vector3.zero;
		}
		else 
		{
			GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("jineng"),netAnalysis.skillPic);
		}
	}
	//酒馆
	public void SetLieZhuan(NetHotel.ShowGeneral netAnalysis)
	{
		this.GetSprite<SpriteText>("dengjishangxian").Text = "武将等级上限："+netAnalysis.level_max.ToString();
		this.GetSprite<SpriteText>("JiNengName").Text = netAnalysis.skillname;
		this.GetSprite<SpriteText>("JiNengMiaoShu").Text = netAnalysis.skilldescr;
		this.GetSprite<SpriteText>("MiaoShu").Text = netAnalysis.descr;
		this.GetSprite<SpriteText>("xingming").Text = netAnalysis.name;
		this.GetSprite<SpriteText>("zhenfa").Text=netAnalysis.linup[0];
		for (int i = 1; i < netAnalysis.linup.Length; i++) 
		{
			this.GetSprite<SpriteText>("zhenfa").Text += ","+netAnalysis.linup[i];
		}
        this.GetSprite<WuJiangKaForWuJiangLieZhuan>("WuJiangKa").SetWuJiangKa(netAnalysis);
		if(netAnalysis.skillicon.Equals(string.Empty))
		{
			this.GetSprite<UIButton>("jineng").transform.localScale = Vector3.zero;
		}
		else 
		{
			GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("jineng"),netAnalysis.skillicon);
		}
	}
	//关闭
	void OnGuanBi()
	{
		PClose();
	}
}
