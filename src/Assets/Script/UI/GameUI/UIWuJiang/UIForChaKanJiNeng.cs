/*
 * A popup group that shows one skill's name, description and icon, and lets the player ask for the
 * skill to be raised. The owner calls Initialize, then SetUI with the server's skill view and
 * SetValue with the general id and slot number that OnXueXi later sends. A RaiseSkill reply with
 * flag 1 loads the chenggong result group over this popup; any other flag posts the server's
 * reason as a log message. GuanBi, QuXiao and QueDing all destroy the popup.
 */
using UnityEngine;

public class UIForChaKanJiNeng : CLUIGroup {
	private LabelGroupForDIYText diyText;
	int skillID;
	int gID;
	int index;
	protected override string sprites()
	{
		return @"
		GuanBi,			guanbi,			Button;
		JiNengTuPian,	JiNengTuPian,	Button;
		QuXiao,			quxiao,			Button;
		XueXi,			shengji,		Button;
		QueDing,		queding,		Button;
		Label_Descr,	Label_Descr,	Label;
		Label_Name,		Label_Name,		Label;
		";
	}
	protected override string resources()
	{
		return @"chenggong,		UIPrefabs/UIForWuJiangXinXi/UIJiNeng/UIForXueXiChengGong,	Group;";
	}
	public override void Initialize()
	{
		diyText = GetComponentInChildren<LabelGroupForDIYText>();
		// Takes x and y from the object tagged UIMain and lowers its own z by 20; this line needs
		// an object with that tag to exist.
		transform.position = new Vector3(GameObject.FindWithTag("UIMain").transform.position.x,GameObject.FindWithTag("UIMain").transform.position.y,transform.position.z-20);
		base.Initialize();
		InitButton();
	}
	void InitButton(){
		// Each button calls back by method name on this script, so these strings must stay equal
		// to the method names below.
		GetSprite<UIButton>("GuanBi").scriptWithMethodToInvoke=this;
		GetSprite<UIButton>("GuanBi").methodToInvoke="OnGuanBi";
		GetSprite<UIButton>("QuXiao").scriptWithMethodToInvoke=this;
		GetSprite<UIButton>("QuXiao").methodToInvoke="OnGuanBi";
		GetSprite<UIButton>("QueDing").scriptWithMethodToInvoke=this;
		GetSprite<UIButton>("QueDing").methodToInvoke="OnGuanBi";
		GetSprite<UIButton>("XueXi").scriptWithMethodToInvoke=this;
		GetSprite<UIButton>("XueXi").methodToInvoke="OnXueXi";
	}
	public void SetUI(GeneralView.GeneralSkillView netAnalysis,int _status=0){
		GetSprite<SpriteText>("Label_Descr").Text=netAnalysis.skillDescr;
		GetSprite<SpriteText>("Label_Name").Text=netAnalysis.skillName;
		GUIUtils.SetButtonTexture(GetSprite<UIButton>("JiNengTuPian"),netAnalysis.skillPic);
		// _status 0 is the editable case. Unless raiseMax is 1, it shows the skill name and the
		// item count as current/needed, e.g. (3/5), and leaves the buttons as they are. raiseMax
		// 1, or any nonzero _status, hides XueXi and QuXiao and shows only QueDing.
		if(_status==0){
			if(netAnalysis.raiseMax!=1){
				diyText.ShowTextString("升到下一级技能需要,3#"+netAnalysis.skillName+",7,2#("+netAnalysis.curItemCount.ToString()+"/"+netAnalysis.needItemCount.ToString()+"),3",24);
			}else{
				diyText.ShowTextString("技能已达最高级,3",24);
				GetSprite<UIButton>("XueXi").transform.localScale=Vector3.zero;
				GetSprite<UIButton>("QuXiao").transform.localScale=Vector3.zero;
				GetSprite<UIButton>("QueDing").transform.localScale=Vector3.one;
			}
		}else{
			GetSprite<UIButton>("XueXi").transform.localScale=Vector3.zero;
			GetSprite<UIButton>("QuXiao").transform.localScale=Vector3.zero;
			GetSprite<UIButton>("QueDing").transform.localScale=Vector3.one;
		}
	}
	public void RecvGeneralView_RaiseSkill(GeneralView.RaiseSkill netAnalysis){
		// Only flag 1 counts as success; every other value shows reason.
		if(netAnalysis.flag==1){
			Load("chenggong");
			GetSprite<UIForXueXiChengGong>("chenggong").Initialize();
			GetSprite<UIForXueXiChengGong>("chenggong").SetUI(netAnalysis);
		}else{
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}
	public void SetValue(int _gid,int _index){
		gID=_gid;
		index=_index;
	}
	void OnGuanBi(){
		Destroy(gameObject);
	}
	void OnXueXi(){
		// Sends the gID and index stored by SetValue; both are 0 if SetValue was never called.
		gamelogic.SendMsg(new GeneralView.RaiseSkill(this,gID,index));
	}
}
