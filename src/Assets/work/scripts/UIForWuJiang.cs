/*
 * Panel listing the player's generals under three tabs. Each tab sends ViewGeneral with mode 0, 1
 * or 2 and sets the card button. RecvGeneralView_ViewGeneral then fills the ListForWuJiang and the
 * count label. Callers can set a chuzheng button through SetWuJiangKaButton, and only the first
 * tab passes it on to the cards.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;
using GeneralView;

public class UIForWuJiang : CLUIPanel1 {

	public int curChuZhengGenId;
	public string buttonName;
	public MonoBehaviour buttonScript;
	public string buttonMethod;
	/// <summary>
	/// Set true only by OnKongXian; WuJiangGroupForWuJiang reads it to decide whether to call
	/// ShowJieGu on the info panel.
	/// </summary>
	public bool canJieGu = false;

	protected override string sprites ()
	{
		return @"
		guanbi,		guanbi,		Button;
		Item,		Item,		Item;
		List,		List,		List;
		kongxian,	kongxian,	Button;
		zhushou,	zhushou,	Button;
		shengxing,	shengxing,	Button;
		shuliang_wujiang,	shuliang_wujiang,	Label;
		";
	}
	protected override string resources ()
	{
		return @"
		wujiangxinxi,	UIPrefabs/UIForWuJiangXinXi,			Panel;
		";
	}
	public override void Initialize ()
	{
		base.Initialize ();
		InitItem();
		InitButton();
		// OnKongXian runs before InitList while the list has no cards, so its SetWuJiangKaButton
		// only stores the button for cards built from the reply.
		OnKongXian();
		InitList();

	}
	void InitList(){
		GetSprite<CLUIList>("List").SetParent(this);
		GetSprite<CLUIList>("List").Initialize();
	}
	void InitItem(){
		GetSprite<CLUIItem>("Item").SetParent(this);
		GetSprite<CLUIItem>("Item").Initialize();
		GetSprite<CLUIItem>("Item").HideAllSprite();
	}
	void InitButton(){
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		GetSprite<UIButton>("kongxian").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("kongxian").methodToInvoke = "OnKongXian";
		GetSprite<UIButton>("zhushou").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("zhushou").methodToInvoke = "OnZhuShou";
		GetSprite<UIButton>("shengxing").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("shengxing").methodToInvoke = "OnShengXing";
	}


	public void RecvGeneralView_ViewGeneral(ViewGeneral netAnalysis){
		GetSprite<ListForWuJiang>("List").SetList(netAnalysis.general);
		
		GetSprite<SpriteText>("shuliang_wujiang").Text = "武将数量：" + netAnalysis.curGeneralNum.ToString() + "/" + netAnalysis.maxGeneralNum.ToString();
	}


	public void SetWuJiangKaButton(string buttonName,MonoBehaviour script,string buttonMethod){
		this.buttonName = buttonName;
		this.buttonScript = script;
		this.buttonMethod = buttonMethod;
		GetSprite<ListForWuJiang>("List").SetWuJiangKaButton(buttonName,script,buttonMethod);
	}

	void OnGuanBi(){
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		PClose();
	}

	void OnKongXian(){
		canJieGu = true;
		GetSprite<CLUIItem>("Item").ShowSprite("kongxian",true);
		// ListForWuJiang stores the button, so cards that SetList builds from the reply get it
		// too.
		gamelogic.SendMsg(new ViewGeneral(this,0));
		// Unless the panel was given the chuzheng button, cards on this tab get chakanwujiang with
		// no callback.
		if(!buttonName.Equals("chuzheng")){
			GetSprite<ListForWuJiang>("List").SetWuJiangKaButton("chakanwujiang",null,null);
		}else{
			GetSprite<ListForWuJiang>("List").SetWuJiangKaButton(buttonName,buttonScript,buttonMethod);
		}
	}

	public void OnZhuShou(){
		canJieGu = false;
		GetSprite<CLUIItem>("Item").ShowSprite("zhushou",true);
		gamelogic.SendMsg(new ViewGeneral(this,1));
		GetSprite<ListForWuJiang>("List").SetWuJiangKaButton("chefang",null,null);
	}
	
	public void OnShengXing(){
		canJieGu = false;
		GetSprite<CLUIItem>("Item").ShowSprite("shengxing",true);
		gamelogic.SendMsg(new ViewGeneral(this,2));
		GetSprite<ListForWuJiang>("List").SetWuJiangKaButton("shengxing",null,null);
	}
}
