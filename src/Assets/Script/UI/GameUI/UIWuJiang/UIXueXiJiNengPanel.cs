/*
 * A panel for learning a skill from a skill book. SetXueXiPanel shows the book's skill and keeps
 * its skillID, SetItemID keeps the item, and XueXi sends both with the general id in a Study
 * request. A Study reply with flag 1 opens the chenggong result group; any other flag posts
 * reason. GuanBi and QuXiao destroy the panel.
 */
using UnityEngine;

public class UIXueXiJiNengPanel : CLUIPanel {
	private int skillID;
	private int itemID;
	protected override string sprites()
	{
		return @"
		GuanBi,			guanbi,			Button;
		JiNengTuPian,	JiNengTuPian,	Button;
		QuXiao,			quxiao,			Button;
		XueXi,			queding,		Button;
		Label_Descr,	Label_Descr,	Label;
		Label_Name,		Label_Name,		Label;
		";
	}
	protected override string resources()
	{
		return @"
		chenggong,		UIPrefabs/UIForWuJiangXinXi/UIJiNeng/UIForXueXiChengGong,	Group;
		";
	}
	public override void Initialize()
	{
		needAddBottom=false;
		base.Initialize();
		InitButton();
	}
	void InitButton(){
		GetSprite<UIButton>("GuanBi").scriptWithMethodToInvoke=this;
		GetSprite<UIButton>("GuanBi").methodToInvoke="OnGuanBi";
		GetSprite<UIButton>("QuXiao").scriptWithMethodToInvoke=this;
		GetSprite<UIButton>("QuXiao").methodToInvoke="OnGuanBi";
		GetSprite<UIButton>("XueXi").scriptWithMethodToInvoke=this;
		GetSprite<UIButton>("XueXi").methodToInvoke="OnXueXi";
	}
	public void SetXueXiPanel(GeneralView.SkillBookClick netAnalysis){
		skillID=netAnalysis.skillID;
		GetSprite<SpriteText>("Label_Descr").Text=netAnalysis.skillDescr;
		GetSprite<SpriteText>("Label_Name").Text=netAnalysis.skillName;
		GUIUtils.SetButtonTexture(GetSprite<UIButton>("JiNengTuPian"),netAnalysis.skillPic);
	}
	public void SetItemID(int _itemID){
		itemID=_itemID;
	}
	public void RecvGeneralView_Study(GeneralView.Study netAnalysis){
		if(netAnalysis.flag==1){
			Load("chenggong");
			GetSprite<UIForXueXiChengGong>("chenggong").Initialize();
			GetSprite<UIForXueXiChengGong>("chenggong").SetUI(netAnalysis);
		}else{
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}
	void OnGuanBi(){
		Destroy(gameObject);
	}
	void OnXueXi(){
		// itemID is 0 if SetItemID was not called. The general id comes from the UIForWuJiangXinXi
		// six uiParent levels up.
		gamelogic.SendMsg(new GeneralView.Study(this,((UIForWuJiangXinXi)uiParent.uiParent.uiParent.uiParent.uiParent.uiParent).general.id,skillID,itemID));
	}
}
