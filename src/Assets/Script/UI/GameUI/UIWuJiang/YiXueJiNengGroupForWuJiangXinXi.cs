/*
 * One slot in the learned-skill row. Button shows the learned skill's icon and asks the server for
 * its details, which open in a UIForChaKanJiNeng with the stored status. Di, once armed by SetDi,
 * opens a confirm and sends OpenSkill. A successful OpenSkill reply rebuilds the parent row and
 * arms the next closed slot. Both paths share index: SetPic stores the 0-based slot, and SetDi
 * stores a 1-based number.
 */
using UnityEngine;

public class YiXueJiNengGroupForWuJiangXinXi : CLUIGroup {
	int index;
	int status;
	protected override string sprites()
	{
		return @"
		Button,		Button,		Button;
		Di,			Di,			Button;
		";
	}
	protected override string resources()
	{
		return @"
		confirm,	UIPrefabs/UIForConfirm,	Panel;
		chakan,		UIPrefabs/UIForWuJiangXinXi/UIJiNeng/UIForChaKanJiNeng,	Group;
		";
	}
	public override void Initialize()
	{
		base.Initialize();
		GetSprite<UIButton>("Button").scriptWithMethodToInvoke=this;
		GetSprite<UIButton>("Button").methodToInvoke="OnButton";
	}
	public void SetPic(string path,int _index){
		// A null path hides the icon and leaves index unchanged.
		if(path!=null){
			index=_index;
			GUIUtils.SetButtonTexture(GetSprite<UIButton>("Button"),path);
			GetSprite<UIButton>("Button").transform.localScale=Vector3.one;
		}else{
			HidePic();
		}
	}
	public void SetStatus(int _status){
		status=_status;
	}
	public void HidePic(){
		GetSprite<UIButton>("Button").transform.localScale=Vector3.zero;
	}
	public void SetDi(int _index){
		index=_index;
		// Arms Di. HideDiInvoke disarms it by clearing the target, which SetList does for opened
		// and locked slots.
		GetSprite<UIButton>("Di").scriptWithMethodToInvoke=this;
		GetSprite<UIButton>("Di").methodToInvoke="OnDi";
	}
	public void HideDiInvoke(){
		GetSprite<UIButton>("Di").scriptWithMethodToInvoke=null;
	}
	public void RecvGeneralView_OpenSkill(GeneralView.OpenSkill netAnalysis){
		if(netAnalysis.flag==1){
			GMLog.CreatGMLog("开启成功！",CLUILabel.Enum_NormalColor.Huang,0.2f);
			((YiXueJiNengListForWuJiangXinXi)uiParent).SetList((string[])netAnalysis.skillIcon,netAnalysis.skillOpenStatus);
			if(netAnalysis.skillOpenStatus<netAnalysis.skillIcon.Length){
				//静止开启格子
				((YiXueJiNengListForWuJiangXinXi)uiParent).GetSprite<YiXueJiNengGroupForWuJiangXinXi>("yixuejineng"+netAnalysis.skillOpenStatus.ToString()).SetDi(netAnalysis.skillOpenStatus+1);
			}
		}else{
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}
	public void RecvGeneralView_GeneralSkillView(GeneralView.GeneralSkillView netAnalysis){
		// Only flag 1 opens the view; other replies show nothing.
		if(netAnalysis.flag==1){
			Load("chakan");
			GetSprite<UIForChaKanJiNeng>("chakan").Initialize();
			GetSprite<UIForChaKanJiNeng>("chakan").SetUI(netAnalysis,status);
			// SetValue runs after SetUI and gets index+1, so slot 0 is passed on as 1.
			GetSprite<UIForChaKanJiNeng>("chakan").SetValue(((UIForWuJiangXinXi)uiParent.uiParent.uiParent.uiParent.uiParent).general.id,index+1);
		}
	}
	void OnButton(){
		gamelogic.SendMsg(new GeneralView.GeneralSkillView(this,((UIForWuJiangXinXi)uiParent.uiParent.uiParent.uiParent.uiParent).general.id,index+1));
	}
	void OnDi(){
		Load<UIForConfirm>("confirm");
		GetSprite<UIForConfirm>("confirm").Initialize();
		GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("queding").scriptWithMethodToInvoke=this;
		GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("queding").methodToInvoke="OnKaiQi";
		// The cost here is fixed in the text, not taken from the server.
		GetSprite<UIForConfirm>("confirm").GetSprite<SpriteText>("Label_neirong").Text="你确定要花费2000元宝开启一个技能栏么？";
	}
	void OnKaiQi(){
		gamelogic.SendMsg(new GeneralView.OpenSkill(this,((UIForWuJiangXinXi)uiParent.uiParent.uiParent.uiParent.uiParent).general.id,index));
		// The confirm is destroyed right after sending, without waiting for the reply.
		Destroy(GetSprite<UIForConfirm>("confirm").gameObject);
	}
}
