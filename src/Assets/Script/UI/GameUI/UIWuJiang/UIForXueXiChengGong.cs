/*
 * A result group shown after a skill is raised or learned, with the old skill on the HeChengQian
 * side and the new one on the HeChengHou side. UIForChaKanJiNeng passes a RaiseSkill reply and
 * UIXueXiJiNengPanel passes a Study reply to the matching SetUI, each after Initialize. For a
 * learned skill it picks either queding alone or queding1 with chongxinxuexi, depending on whether
 * an old skill was overwritten. Closing refreshes the skills of the ItemForWuJiangXinXi six levels
 * up and destroys this group's parent; chongxinxuexi first requests the learning record.
 */
using UnityEngine;

public class UIForXueXiChengGong : CLUIGroup {
	private LabelGroupForDIYText diyText;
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
		nextTu,		HeChengHou/ZhuangBeiTuPian,		Button;
		Empty,		HeChengQian/Empty,				Button;
		chongxinxuexi,chongxinxuexi,	Button;
		queding1,	queding1,			Button;
		";
	}
	protected override string resources()
	{
		return @"";
	}
	public override void Initialize()
	{
		base.Initialize();
		// Initialize must run before either SetUI: the buttons are wired here and diyText comes
		// from the child named TiShi.
		diyText=transform.Find("TiShi").GetComponent<LabelGroupForDIYText>();
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke=this;
		GetSprite<UIButton>("guanbi").methodToInvoke="OnGuanBi";
		GetSprite<UIButton>("queding").scriptWithMethodToInvoke=this;
		GetSprite<UIButton>("queding").methodToInvoke="OnGuanBi";
		GetSprite<UIButton>("queding1").scriptWithMethodToInvoke=this;
		GetSprite<UIButton>("queding1").methodToInvoke="OnGuanBi";
		GetSprite<UIButton>("chongxinxuexi").scriptWithMethodToInvoke=this;
		GetSprite<UIButton>("chongxinxuexi").methodToInvoke="OnChongXinXueXi";
		transform.localPosition=new Vector3(0,0,-20);
	}
	public void SetUI(GeneralView.RaiseSkill netAnalysis){
		// The raise case always shows the old icon. Names go into the DengJi labels (lastShuZhi,
		// nextShuZhi), not into the ZhuangBeiMing labels.
		GetSprite<UIButton>("lastTu").transform.localScale=Vector3.one;
		GetSprite<SpriteText>("lastShuZhi").Text=netAnalysis.oldSkillName.ToString();
		GUIUtils.SetButtonTexture(GetSprite<UIButton>("lastTu"),netAnalysis.oldSkillIcon);
		GetSprite<SpriteText>("nextShuZhi").Text=netAnalysis.newSkillName.ToString();
		GUIUtils.SetButtonTexture(GetSprite<UIButton>("nextTu"),netAnalysis.newSkillIcon);
	}
	public void SetUI(GeneralView.Study netAnalysis){
		// A null oldSkillName means the slot was empty, so Empty and queding are shown. Otherwise
		// the old skill fills the left side, and queding1 with chongxinxuexi replace queding.
		if(netAnalysis.oldSkillName==null){
			diyText.ShowTextString("已成功学习,6#"+netAnalysis.newSkillName+",4,2#。,6",24);
			GetSprite<UIButton>("Empty").transform.localScale=Vector3.one;
			GetSprite<UIButton>("queding").transform.localScale=Vector3.one;
			GetSprite<UIButton>("queding1").transform.localScale=Vector3.zero;
			GetSprite<UIButton>("chongxinxuexi").transform.localScale=Vector3.zero;
		}else{
			diyText.ShowTextString("已成功学习,6#"+netAnalysis.newSkillName+",4,4#原技能,6#"+netAnalysis.oldSkillName+",3,4#被覆盖。,6",24);
			GetSprite<UIButton>("lastTu").transform.localScale=Vector3.one;
			GetSprite<SpriteText>("lastShuZhi").Text=netAnalysis.oldSkillName.ToString();
			GUIUtils.SetButtonTexture(GetSprite<UIButton>("lastTu"),netAnalysis.oldSkillIcon);
			GetSprite<UIButton>("queding").transform.localScale=Vector3.zero;
			GetSprite<UIButton>("queding1").transform.localScale=Vector3.one;
			GetSprite<UIButton>("chongxinxuexi").transform.localScale=Vector3.one;
		}
		GetSprite<SpriteText>("nextShuZhi").Text=netAnalysis.newSkillName.ToString();
		GUIUtils.SetButtonTexture(GetSprite<UIButton>("nextTu"),netAnalysis.newSkillIcon);
	}
	void OnGuanBi(){
		((ItemForWuJiangXinXi)uiParent.uiParent.uiParent.uiParent.uiParent.uiParent).SetJiNeng(((ItemForWuJiangXinXi)uiParent.uiParent.uiParent.uiParent.uiParent.uiParent).gid);
		Destroy(uiParent.gameObject);
	}
	void OnChongXinXueXi(){
		((UIJiNengGroupForWuJiangXinXi)uiParent.uiParent.uiParent.uiParent).Onxuexijilu();
		OnGuanBi();
	}
}
