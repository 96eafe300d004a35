/*
 * The skill section of the general's info view, holding the learnable list (kexuejinengList) and
 * the learned-slot list (yixuejinengList). SetJiNengUI fills them from a SubClick3 reply. When
 * check or duty is 1, the learned row is shown without its extra slots, a status text is set and
 * both action buttons are hidden. Onxuexijilu requests the general's learning record, and
 * RecvGeneralView_ViewSkillLog opens it in the jilu panel. goumaijineng opens the shop.
 */
using UnityEngine;

public class UIJiNengGroupForWuJiangXinXi : CLUIGroup {
	protected override string sprites()
	{
		return @"
		goumaijineng,	goumaijineng,	Button;
		xuexijilu,		xuexijilu,		Button;
		kexuejinengList,kexuejinengList,List;
		yixuejinengList,yixuejinengList,List;
		ZhenChaLabel,	ZhenChaLabel,	Label;
		";
	}
	protected override string resources()
	{
		return @"
		Shop,	UIPrefabs/UIForShop,		Panel;
		UIbaoguo,	UIprefabs/UIForbaoguo,	 Panel;
		jilu,	UIprefabs/UIForWuJiangXinXi/UIJiNeng/UIXueXiJiLu, Panel;
		";
	}
	public override void Initialize()
	{
		base.Initialize();
		InitList();
		InitButton();
	}
	void InitList(){
		GetSprite<CLUIList>("kexuejinengList").SetParent(this);
		GetSprite<CLUIList>("kexuejinengList").Initialize();
		GetSprite<CLUIList>("yixuejinengList").SetParent(this);
		GetSprite<CLUIList>("yixuejinengList").Initialize();
	}
	void InitButton(){
		GetSprite<UIButton>("goumaijineng").scriptWithMethodToInvoke=this;
		GetSprite<UIButton>("goumaijineng").methodToInvoke="OnShop";
	}

	public void SetJiNengUI(GeneralView.SubClick3 netAnalysis){
			// check|duty is nonzero when either is nonzero, and a nonzero status makes SetList
			// stop after the opened slots.
			GetSprite<YiXueJiNengListForWuJiangXinXi>("yixuejinengList").SetList(netAnalysis.skillIcon,netAnalysis.skillOpenStatus, netAnalysis.check|netAnalysis.duty);

		// check is tested before duty. In both blocked cases kexuejinengList stays unfilled and
		// xuexijilu gets no handler here.
		if(netAnalysis.check==1){
			GetSprite<SpriteText>("ZhenChaLabel").Text="侦查中...";
			GetSprite<UIButton>("xuexijilu").transform.localScale=Vector3.zero;
			GetSprite<UIButton>("goumaijineng").transform.localScale=Vector3.zero;
		}else if(netAnalysis.duty==1){
			GetSprite<SpriteText>("ZhenChaLabel").Text="武将驻防中，不可更换武将配置";
			GetSprite<UIButton>("xuexijilu").transform.localScale=Vector3.zero;
			GetSprite<UIButton>("goumaijineng").transform.localScale=Vector3.zero;
		}else{
			GetSprite<KeXueJiNengListForWuJiangXinXi>("kexuejinengList").SetList(netAnalysis.skillBook);
		// When fewer slots are open than skillIcon has entries, the slot at index skillOpenStatus
		// is armed with its 1-based number. For example, 3 open slots arm yixuejineng3 with 4.
		if(netAnalysis.skillOpenStatus<netAnalysis.skillIcon.Length){
				//静止开启格子
				GetSprite<YiXueJiNengListForWuJiangXinXi>("yixuejinengList").GetSprite<YiXueJiNengGroupForWuJiangXinXi>("yixuejineng"+netAnalysis.skillOpenStatus.ToString()).SetDi(netAnalysis.skillOpenStatus+1);
			}
				GetSprite<UIButton>("xuexijilu").scriptWithMethodToInvoke=this;
				GetSprite<UIButton>("xuexijilu").methodToInvoke="Onxuexijilu";
		}


	}
	public void RecvGeneralView_ViewSkillLog(GeneralView.ViewSkillLog netAnalysis){
		Load("jilu");
		GetSprite<UIForXueXiJiLv>("jilu").Initialize();
		GetSprite<UIForXueXiJiLv>("jilu").SetUI(netAnalysis);
	}
	void OnShop(){
		Load("Shop");
		GetSprite<UIForShop>("Shop").Initialize();
	}
	void OnBaoGuo(){
		Load("UIbaoguo");
		GetSprite<CLUIBase>("UIbaoguo").Initialize();
	}
	public void Onxuexijilu(){
		// The general id comes from the UIForWuJiangXinXi three uiParent levels up.
		gamelogic.SendMsg(new GeneralView.ViewSkillLog(this,((UIForWuJiangXinXi)uiParent.uiParent.uiParent).general.id));
	}
}
