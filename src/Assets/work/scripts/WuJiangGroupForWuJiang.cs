/*
 * One general card in ListForWuJiang. SetWuJiangKa fills it from a OneGeneral, and
 * SetWuJiangButton picks its single action button. The handlers send Unprotect, StarRaiseClick or
 * raiseGenePower requests, and the matching Recv methods update GamePlayer, the main UI and nearby
 * panels. It reaches the list through uiParent and the UIForWuJiang panel through
 * uiParent.uiParent.
 */
using UnityEngine;
using GeneralView;

public class WuJiangGroupForWuJiang : CLUIGroup{

	public GeneralView.OneGeneral general;
	MonoBehaviour script;
	string buttonMethod;
	/// <summary>
	/// Set only by the chuzheng case and reset in Initialize; it tells OnChaKanWuJiang to pass the
	/// chuzheng callback to the info panel.
	/// </summary>
	bool ischuzhengButton;
	protected override string sprites ()
	{
		return @"
		ButtonItem,		ButtonItem,		Item;
		head,			head,			Button;
		Di,				Di,				Button;
		zhenying,		zhenying,		Item;
		WuJiangKaItem,	WuJiangKaItem,	Item;
		bingli,			Label/bingli,	Label;
		dengji,			Label/dengji,	Label;
		fangyu,			Label/fangyu,	Label;
		gongji,			Label/gongji,	Label;
		xingming,		Label/xingming,	Label;
		xueliang,		Label/xueliang,	Label;
		tili,			Label/tili,		Label;
		tilitiao,		tilitiao,		Button;
		jingyantiao,	jingyantiao,	Button;
		";
	}
	protected override string resources ()
	{
		return @"
		shengxing,	UIPrefabs/UIForWuJiang/UIForShengXing,			Panel;
		chenggong,	UIPrefabs/UIForWuJiang/UIForShengXingChengGong,	Group;
		";
	}
	void InitButton(){
		GetSprite<UIButton>("Di").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("Di").methodToInvoke = "OnChaKanWuJiang";

	}
	public override void Initialize ()
	{
		base.Initialize ();
		ischuzhengButton = false;
		GetSprite<UIButton>("tilitiao").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("tilitiao").methodToInvoke = "Ontilitiao";
		GetSprite<WuJiangKaItem>("WuJiangKaItem").Initialize();
		GetSprite<ZhengYingItem>("zhenying").Initialize();
		GetSprite<CLUIItem>("ButtonItem").Initialize();
	}

	public void SetWuJiangKa(OneGeneral _general){
		// InitButton runs on every fill, routing the card background to OnChaKanWuJiang.
		InitButton();
		general = _general;
		GetSprite<WuJiangKaItem>("WuJiangKaItem").ShowSprite(_general.quality.ToString(),false);
		GetSprite<ZhengYingItem>("zhenying").SetZhenYing(_general.country_id);
		GetSprite<SpriteText>("bingli").Text = _general.sol.ToString();
		GetSprite<SpriteText>("dengji").Text = _general.level.ToString();
		GetSprite<SpriteText>("fangyu").Text = _general.def.ToString();
		GetSprite<SpriteText>("gongji").Text = _general.att.ToString();
		GetSprite<SpriteText>("xingming").Text = _general.name;
		GetSprite<SpriteText>("xueliang").Text = _general.hp.ToString();
		GetSprite<SpriteText>("tili").Text = "体力:" + _general.power.ToString();
		GUIUtils.SetButtonTexture(GetSprite<UIButton>("head"),_general.head);
		// The bar's x scale is exp over exp_need, capped at 1: 30/120 gives 0.25. A positive exp
		// with exp_need 0 divides to infinity and is capped to 1.
		GetSprite<UIButton>("jingyantiao").transform.localScale = new Vector3(Mathf.Min(1f,(float)_general.exp / (float)_general.exp_need),1f,1f);
	}

	public void SetWuJiangButton(string buttonName,MonoBehaviour script,string buttonMethod){
		//::{chakanwujiang,chefang,chuzheng,shengxing}
		switch(buttonName){
		case "chakanwujiang":
			GetSprite<ButtonItemForWuJiang>("ButtonItem").ShowButton(buttonName,this,"OnChaKanWuJiang");
			break;
		case "chefang":
			GetSprite<ButtonItemForWuJiang>("ButtonItem").ShowButton(buttonName,this,"OnCheFang");
			break;
		case "shengxing":
			GetSprite<ButtonItemForWuJiang>("ButtonItem").ShowButton(buttonName,this,"OnShengXing");
			break;
		case "chuzheng":
			this.script = script;
			this.buttonMethod = buttonMethod;
			ischuzhengButton = true;
			GetSprite<ButtonItemForWuJiang>("ButtonItem").ShowButton(buttonName,this,"OnChuZheng");
			break;
		}
	}

	public void RecvStarRaiseClick(StarRaiseClick netAnalysis){
		if(netAnalysis.flag == 1){
			Load("shengxing");
			// The star-up panel is loaded here but reparented under the list's parent.
			GetSprite<UIForShengXing>("shengxing").transform.parent = uiParent.uiParent.transform;
			GetSprite<UIForShengXing>("shengxing").Initialize();
			GetSprite<UIForShengXing>("shengxing").SetShengXingPanel(netAnalysis);
		}else{
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}

	public void RecvUnprotect(Unprotect netAnalysis){
		if(netAnalysis.flag == 1){
			GMLog.CreatGMLog("撤防成功，武将" + netAnalysis.genName.ToString() + "获得经验" + netAnalysis.getExp,CLUILabel.Enum_NormalColor.Huang,0.2f);
			// Only a successful reply changes anything; the soldier count is updated before the UI
			// is refreshed.
			GamePlayer.Instance.users.sol_num = netAnalysis.curSol;
			UIMainContral(netAnalysis);
		}else{

		}
	}

	void UIMainContral(Unprotect netAnalysis){
		// If the reply is for the player's own id, the main UI's general picture and name are
		// blanked.
		if(netAnalysis.userid == GamePlayer.Instance.users.id){
			GamePlayer.Instance.users.chefangGover = 1;
			GamePlayer.Instance.users.generalPic = string.Empty;
			GamePlayer.Instance.users.generalName = string.Empty;
		}
		GameObject uiMainGO = GameObject.FindWithTag("UIMain");
		if(uiMainGO != null){
			CLUIBase uiMainBase;
			uiMainBase = uiMainGO.GetComponent<CLUIBase>();
			// The exact runtime type is compared, so a subclass of either main UI falls to the
			// else branch and the UIForWuJiang panel is destroyed. With no UIMain object nothing
			// further happens.
			if((uiMainBase).GetType().Equals(typeof(UIMainForMyCountry))){
				MyCountryContral((UIMainForMyCountry)uiMainBase,netAnalysis);
			}else if((uiMainBase).GetType().Equals(typeof(UIMainForOtherCountry))){
				OtherCountryContral((UIMainForOtherCountry)uiMainBase,netAnalysis);
			}else{
				Destroy(uiParent.uiParent.gameObject);
			}
		}
	}

	void MyCountryContral(UIMainForMyCountry uimainScript,Unprotect netAnalysis){
		uimainScript.SetLabel();
		if(netAnalysis.userid == GamePlayer.Instance.users.id){
			GamePlayer.Instance.government.protect_status = 0;
			GameObject.Find("WorldForMyCountry/Plane/Goverment").GetComponent<Government>().SetCheFangGover();
		}
		// CloseAll runs for any user id, after the labels are refreshed.
		uimainScript.CloseAll();
	}
	void OtherCountryContral(UIMainForOtherCountry uimainScript,Unprotect netAnalysis){

		//如果是指向我进行的攻占请求
		if(netAnalysis.userid == GamePlayer.Instance.other.id){
			GamePlayer.Instance.other.MyOccuPied = 0;
			GamePlayer.Instance.other.government_Protect_status = 0;
			GameObject.Find("WorldForOtherCountry/Plane/Goverment").GetComponent<UIForOther_Gover>().SetState();
			Destroy(GameObject.Find("OthermianbanGroup").GetComponent<UIForOther_mianbanGroup>().curChildPanel.gameObject);
		}else{
			// When the id is not the other player's, only the UIForWuJiang panel is closed.
			Destroy(uiParent.uiParent.gameObject);
		}
	}

	public void RecvNetTanxian_RaiseGenePower(raiseGenePower netAnalysis){
		if(netAnalysis.flag == 1){
			//元宝数量变化
			GamePlayer.Instance.users.gold_num = netAnalysis.currGold;
			//体力数量变化
			GetSprite<SpriteText>("tili").Text = "体力：10";
			// The confirm dialog removed here is the one Ontilitiao loads on the list.
			Destroy(uiParent.GetSprite<UIForConfirm>("confirm").gameObject);
			//UI界面数据改变
			SetUIMainLabel();
			//改变内容
			((ListForWuJiang)uiParent).UpdateCamera();

		}else if(netAnalysis.reason.Equals("1000")){
			// Reason "1000" gets a fixed notice; any other reason is shown as sent.
			GMLog.CreatGMLog("元宝不足",CLUILabel.Enum_NormalColor.Huang,0.2f);
		}else{
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}

	void SetUIMainLabel(){
		GameObject go = GameObject.FindWithTag("UIMain");
		// Both lookups are null-checked, so on a screen without UIMainForMyCountry this does
		// nothing.
		if(go != null){
			UIMainForMyCountry uIMain = go.GetComponent<UIMainForMyCountry>();
			if(uIMain != null){
				uIMain.SetLabel();
			}
		}
	}

	void OnChaKanWuJiang(){
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		/////查看的时候判断是否可以解雇
		uiParent.uiParent.Load("wujiangxinxi");
		uiParent.uiParent.GetSprite<CLUIBase>("wujiangxinxi").Initialize();
		uiParent.uiParent.GetSprite<UIForWuJiangXinXi>("wujiangxinxi").SendInitMsg(this);
		// canJieGu is set true only by the panel's first tab.
		if(((UIForWuJiang)(uiParent.uiParent)).canJieGu){
			uiParent.uiParent.GetSprite<UIForWuJiangXinXi>("wujiangxinxi").ShowJieGu();
		}
		if(ischuzhengButton){
			// Only chuzheng cards get the info-panel chuzheng button, which is routed back to
			// OnChuZheng here.
			uiParent.uiParent.GetSprite<UIForWuJiangXinXi>("wujiangxinxi").SetChuZheng(this,"OnChuZheng");
		}

	}

	void OnCheFang(){
		gamelogic.SendMsg(new Unprotect(this,general.id));
	}

	void OnShengXing(){
		gamelogic.SendMsg(new StarRaiseClick(this,general.id));
	}
	
	public void OnChuZheng(){
		((UIForWuJiang)uiParent.uiParent).curChuZhengGenId = general.id;
		// The global id also makes the next SetList place this general first.
		GamePlayer.Instance.curChuZhengWuJiangID = general.id;
		// MonoBehaviour.Invoke with 0 delay runs the stored method by name on the caller's script;
		// that script is set only in the chuzheng case.
		script.Invoke(buttonMethod,0f);
	}


	/**
	 * 体力条事件
	 */
	void Ontilitiao(){
		// The dialog is the confirm resource declared by ListForWuJiang, placed 10 units less in
		// z; its confirm button sends raiseGenePower through QueDingJiaTiLi.
		uiParent.Load<UIForConfirm>("confirm");
		uiParent.GetSprite<UIForConfirm>("confirm").Initialize();
		uiParent.GetSprite<UIForConfirm>("confirm").transform.localPosition = new Vector3(0,0,-10);
		uiParent.GetSprite<UIForConfirm>("confirm").GetSprite<SpriteText>("Label_neirong").GetComponent<LabelGroupForDIYText>().ShowTextString("是否需要花费,6#30,2#元宝恢复武将体力？,6",32);
		uiParent.GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
		uiParent.GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("queding").methodToInvoke = "QueDingJiaTiLi";
	}

	void QueDingJiaTiLi(){
		gamelogic.SendMsg(new raiseGenePower(this,general.id));
	}
}
