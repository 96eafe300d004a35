/*
 * Drives the arrow tower panel. Initialize wires four buttons and asks the game logic for the
 * tower's status. The reply handler fills in the level and coin requirements, shows either the
 * shengji or the jiasu button depending on status, and stores the cooldown end as an absolute
 * realtimeSinceStartup time in GamePlayer.Instance.arrowtower.cd_time, which Update counts down
 * every frame. The jiasu and weixiu buttons each open a UIForConfirm-based dialog that receives
 * the server's price reply and, on confirm, the action's result, then updates player state and
 * closes the panel.
 */
using UnityEngine;

public class UIForJianTa : CLUIPanel1 {
	protected override string resources() {
	return @"
		jiasuqueren,	UIPrefabs/UIForConfirm,	Panel;
		weixiuqueren,	UIPrefabs/UIForConfirm,	Panel;
		";
	}

	protected override string sprites(){
		return @"
		biaoti,		biaoti,		Button;
		dengjipanding,			dengjipanding,			Button;
		di_2,	di_2,	Button;
		guanbi,	guanbi,	Button;
		Label_dengji,	Label_dengji,	Label;
		Label_dengji_val,	Label_dengji_val,	Label;
		Label_jiacheng,	Label_jiacheng,	Label;
		Label_miaoshu,	Label_miaoshu,	Label;
		Label_tongbi,	Label_tongbi,	Label;
		Label_tongbi_val,	Label_tongbi_val,	Label;
		Label_xiajijiacheng,	Label_xiajijiacheng,	Label;
		Label_jishu,	Label_jishu,	Label;
		Label_lenque,	Label_lenque,	Label;
		lv,	lv,	Button;
		shang_di,	shang_di,	Button;
		shengji,	shengji,	Button;
		tongbipanding,	tongbipanding,	Button;
		tubiao,	tubiao,	Button;
		weixiu,	weixiu,	Button;
		jiasu,	jiasu,	Button;
		xiuli_Tu,	xiuli_Tu,	Button;
		";
	}
	
	public override void Initialize(){
		base.Initialize();
		
		InitLabel();
		InitButton();
		DoGetStatus();
	}
	
	#region get status
	public void DoGetStatus(){
		// The panel is passed as the message's owner, and RecvJianTa_GetCurStatus takes the
		// matching JianTa.GetCurStatus reply.
		gamelogic.SendMsg(new JianTa.GetCurStatus(this));//curStatus
	}
	#endregion
	void InitLabel(){
		
	}
	void InitButton(){
		// UIButton calls the method named in methodToInvoke on scriptWithMethodToInvoke, so
		// renaming OnGuanBi, OnShengJi, OnJiaSu or OnWeiXiu must be mirrored in these strings.
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

		GetSprite<UIButton>("shengji").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("shengji").methodToInvoke = "OnShengJi";

		GetSprite<UIButton>("jiasu").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("jiasu").methodToInvoke = "OnJiaSu";

		GetSprite<UIButton>("weixiu").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("weixiu").methodToInvoke = "OnWeiXiu";
	}
	#region UI
	public void OnGuanBi(){
		PClose();
	}
	#endregion

	#region recv
	/// <summary>
	/// Does nothing unless flag is 1. Below max level it fills the requirement labels and marks
	/// each requirement NORMAL and green, or DISABLED and red, by comparing it with the player's
	/// government level and coins. At max level it hides those checks and blanks their labels
	/// instead.
	/// </summary>
	public void RecvJianTa_GetCurStatus(JianTa.GetCurStatus netAnalysis){
		if (netAnalysis.flag == 1) {

			if(netAnalysis.ismaxlevel != 1){
				GetSprite<SpriteText>("Label_dengji_val").Text = netAnalysis.needGovLevel.ToString();
				GetSprite<SpriteText>("Label_tongbi_val").Text = netAnalysis.needCoin.ToString();
				GetSprite<SpriteText>("Label_xiajijiacheng").Text = "下级城墙可为守城部队提供攻击力加成："+netAnalysis.nextAttack +"%";

				if(GamePlayer.Instance.government.level >= netAnalysis.needGovLevel){
					GetSprite<UIButton>("dengjipanding").SetControlState(UIButton.CONTROL_STATE.NORMAL);
					((CLUILabel)GetSprite<SpriteText>("Label_dengji_val")).NormalColor = CLUILabel.Enum_NormalColor.Green;
				}else{
					GetSprite<UIButton>("dengjipanding").SetControlState(UIButton.CONTROL_STATE.DISABLED);
					((CLUILabel)GetSprite<SpriteText>("Label_dengji_val")).NormalColor = CLUILabel.Enum_NormalColor.Hong;
				}
				
				if(GamePlayer.Instance.users.coin_num >= netAnalysis.needCoin){
					GetSprite<UIButton>("tongbipanding").SetControlState(UIButton.CONTROL_STATE.NORMAL);
					((CLUILabel)GetSprite<SpriteText>("Label_tongbi_val")).NormalColor = CLUILabel.Enum_NormalColor.Green;
				}else{
					GetSprite<UIButton>("tongbipanding").SetControlState(UIButton.CONTROL_STATE.DISABLED);
					((CLUILabel)GetSprite<SpriteText>("Label_tongbi_val")).NormalColor = CLUILabel.Enum_NormalColor.Hong;
				}

				
				// Shows shengji and hides jiasu. Shengji is enabled only when both requirements
				// are met, so needCoin 500 with 400 coins keeps it DISABLED. The xiuli_Tu icon and
				// an enabled weixiu button appear only for status 2.
				if(netAnalysis.status == 0 || netAnalysis.status == 2){ 							// 0 can be updata 1 updata  2 broken
					if(netAnalysis.status == 2){
						GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.one;
					}else{
						GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.zero;
					}

					GetSprite<UIButton>("shengji").transform.localScale = Vector3.one;
					GetSprite<UIButton>("jiasu").transform.localScale = Vector3.zero;

					if(GamePlayer.Instance.users.coin_num >= netAnalysis.needCoin && GamePlayer.Instance.government.level >= netAnalysis.needGovLevel){
						GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.NORMAL);
					}else{
						GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
					}
					
					if(netAnalysis.status == 2){
						GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.NORMAL);
					}else{
						GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.DISABLED);
					}
					
				}else if(netAnalysis.status == 1 || netAnalysis.status == 3){
					// Swaps in jiasu instead of shengji, and status 3 gets the repair icon and
					// enabled weixiu that status 2 gets above. A status outside 0 to 3 matches
					// neither branch and leaves these buttons as they were.
					if(netAnalysis.status == 3){
						GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.one;
					}else{
						GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.zero;
					}

					GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
					GetSprite<UIButton>("jiasu").transform.localScale = Vector3.one;

					if(netAnalysis.status == 3){
						GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.NORMAL);
					}else{
						GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.DISABLED);
					}
				}
			}else{
				
				// At max level neither shengji nor jiasu is shown for any status; only the repair
				// icon and weixiu still follow status 2 or 3.
				if(netAnalysis.status == 0 || netAnalysis.status == 2){ 							// 0 can be updata 1 updata  2 broken
					if(netAnalysis.status == 2){
						GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.one;
					}else{
						GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.zero;
					}
					
					GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
					GetSprite<UIButton>("jiasu").transform.localScale = Vector3.zero;
					
					if(GamePlayer.Instance.users.coin_num >= netAnalysis.needCoin && GamePlayer.Instance.government.level >= netAnalysis.needGovLevel){
						GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.NORMAL);
					}else{
						GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
					}
					
					if(netAnalysis.status == 2){
						GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.NORMAL);
					}else{
						GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.DISABLED);
					}
					
				}else if(netAnalysis.status == 1 || netAnalysis.status == 3){
					if(netAnalysis.status == 3){
						GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.one;
					}else{
						GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.zero;
					}
					
					GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
					GetSprite<UIButton>("jiasu").transform.localScale = Vector3.zero;
					
					if(netAnalysis.status == 3){
						GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.NORMAL);
					}else{
						GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.DISABLED);
					}
				}
				GetSprite<UIButton>("tongbipanding").transform.localScale = Vector3.zero;
				GetSprite<UIButton>("dengjipanding").transform.localScale = Vector3.zero;
				GetSprite<SpriteText>("Label_tongbi").Text = string.Empty;
				GetSprite<SpriteText>("Label_dengji").Text = string.Empty;
				GetSprite<SpriteText>("Label_dengji_val").Text = string.Empty;
				GetSprite<SpriteText>("Label_tongbi_val").Text = string.Empty;
				GetSprite<SpriteText>("Label_xiajijiacheng").Text = "箭塔已达到最大等级";
			}

			GetSprite<SpriteText>("Label_jiacheng").Text = "本级城墙可为守城部队提供攻击力加成：" + netAnalysis.curAttack +"%";
			
			GetSprite<SpriteText>("Label_jishu").Text = netAnalysis.curArrowtowerLevel.ToString();
			// The deadline lives in GamePlayer, so this panel's Update and the jiasu dialog read
			// and reset the same value.
			GamePlayer.Instance.arrowtower.cd_time = netAnalysis.remainTime + Time.realtimeSinceStartup;
		}else{
			
		}
	}
	
	void Update() {
		if(GamePlayer.Instance.arrowtower.cd_time>Time.realtimeSinceStartup){
			// Adding 1 before truncating rounds the remaining time up, so with 0.4 s left the
			// label reads 00:00:01, and it clears only after the deadline has passed.
			GetSprite<SpriteText>("Label_lenque").Text = "冷却中：" + FormatTime((int)(GamePlayer.Instance.arrowtower.cd_time - Time.realtimeSinceStartup + 1));
		}else{
			GetSprite<SpriteText>("Label_lenque").Text = string.Empty;
		}
	}
	
	/// <summary>
	/// Formats whole seconds as hh:mm:ss with zero padding, so 3725 gives 01:02:05. Hours never
	/// wrap into days, so 100 hours prints as 100:00:00.
	/// </summary>
	string FormatTime(int time) {
		return (time/3600 >= 10 ? (time/3600).ToString() : "0" + (time/3600))+ ":"
			+((time % 3600/60) >= 10 ? (time % 3600/60).ToString() : "0" + (time%3600/60)) + ":"
			+ ((time%60) >= 10 ? (time%60).ToString() : "0" + (time%60));
	}

	#endregion
	
	#region send
	void OnShengJi(){
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		((MainForMyCountry)gamelogic).SendMsg( new JianTa.RaiseLevel(this));//raiseLevel
	}
	
	/// <summary>
	/// On success it hides the cooldown label, closes the panel, starts a cooldown of needTime
	/// times 60 on the seconds clock, stores the returned coin total and refreshes the main labels.
	/// The scene's ArrowTower is then set to state 1 when the cached status is 0, and to 3
	/// otherwise.
	/// </summary>
	public void RecvJianTa_RaiseLevel(JianTa.RaiseLevel netAnalysis){
		if (netAnalysis.flag == 1) {
			
			GetSprite<SpriteText>("Label_lenque").transform.localScale = Vector3.zero;
			
			OnGuanBi();
			
			GamePlayer.Instance.arrowtower.cd_time = netAnalysis.needTime * 60 + Time.realtimeSinceStartup;

			GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();

			if(GamePlayer.Instance.arrowtower.status == 0){
				GameObject.Find("ArrowTower").GetComponent<ArrowTower>().curArrowTowerState = 1;
			}else {
				GameObject.Find("ArrowTower").GetComponent<ArrowTower>().curArrowTowerState = 3;
			}

		}else{
			
		}
	}
	
	void OnJiaSu(){
		// The dialog is loaded and initialized before the request naming it is sent, so the price
		// reply goes to UIForJianTaJiaSu rather than to this panel.
		this.Load<UIForJianTaJiaSu>("jiasuqueren");
		this.GetSprite<UIForJianTaJiaSu>("jiasuqueren").Initialize();
		((MainForMyCountry)gamelogic).SendMsg(new JianTa.PreJianTaJiaSu(this.GetSprite<UIForJianTaJiaSu>("jiasuqueren")));
	}
	
	void OnWeiXiu(){
		// Same sequence as OnJiaSu, with UIForJianTaWeiXiu taking the repair price reply.
		this.Load<UIForJianTaWeiXiu>("weixiuqueren");
		this.GetSprite<UIForJianTaWeiXiu>("weixiuqueren").Initialize();
		((MainForMyCountry)gamelogic).SendMsg(new JianTa.PreJianTaWeiXiu(this.GetSprite<UIForJianTaWeiXiu>("weixiuqueren")));
	}
	#endregion
}

/// <summary>
/// Confirmation dialog for jiasu. The first reply shows the gold price, and OnQueDing sends the
/// real request, whose result arrives in RecvJianTaJiaSu_JianTaJiaSu.
/// </summary>
public class UIForJianTaJiaSu : UIForConfirm{
	#region recv
	/// <summary>
	/// A flag other than 1 posts a GMLog notice instead of showing the price.
	/// </summary>
	public void RecvPreJianTaJiaSu_JianTaJiaSu(JianTa.PreJianTaJiaSu netAnalysis){
		if (netAnalysis.flag == 1) {
			((Transform)this.transform).GetComponentInChildren<LabelGroupForDIYText>().ShowTextString("您是不是要花费,6#" + netAnalysis.needGold.ToString() + ",2#元宝进行加速升级箭塔？,6",34);
		}else{
			GMLog.CreatGMLog("您的元宝不足",CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}
	
	/// <summary>
	/// On success it stores the new gold total and sets cd_time to now, which ends the panel's
	/// countdown on its next Update. It resets curLVArrowTowerState, removes shengjidonghua1 and
	/// shengjidonghua2 through ShengJiDongHuaManager, and copies the returned status and level into
	/// GamePlayer and the tower. Finally it destroys itself and closes the parent panel.
	/// </summary>
	public void RecvJianTaJiaSu_JianTaJiaSu(JianTa.JianTaJiaSu netAnalysis){
		if (netAnalysis.flag == 1) {
			GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();

			GamePlayer.Instance.arrowtower.cd_time = Time.realtimeSinceStartup;
			
			GameObject.Find("UIForJianTa").GetComponent<UIForJianTa>().OnGuanBi();
			
			GameObject.Find("ArrowTower").GetComponent<ArrowTower>().curLVArrowTowerState = 0;
			
			ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(GameObject.Find("ArrowTower").GetComponent<ArrowTower>().shengjidonghua1);
			ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(GameObject.Find("ArrowTower").GetComponent<ArrowTower>().shengjidonghua2);
			
			GamePlayer.Instance.arrowtower.status = netAnalysis.status;
			GameObject.Find("ArrowTower").GetComponent<ArrowTower>().curArrowTowerState = GamePlayer.Instance.arrowtower.status;
			
			GamePlayer.Instance.arrowtower.level = netAnalysis.curArrowtowerLevel;

			Destroy(this.gameObject);
			((UIForJianTa)uiParent).OnGuanBi();
		}else{
			GMLog.CreatGMLog("您的元宝不足",CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}
	#endregion
	
	void OnQueDing(){
		((MainForMyCountry)gamelogic).SendMsg(new JianTa.JianTaJiaSu(this));
	}
}

/// <summary>
/// Repair confirmation dialog, built like UIForJianTaJiaSu but priced in coins.
/// </summary>
public class UIForJianTaWeiXiu : UIForConfirm{

	#region recv
	/// <summary>
	/// Writes the coin price into Label_neirong; a failed reply leaves the dialog text unchanged.
	/// </summary>
	public void RecvPreJianTaWeiXiu_JianTaWeiXiu(JianTa.PreJianTaWeiXiu netAnalysis){
		if (netAnalysis.flag == 1) {
			GetSprite<SpriteText>("Label_neirong").Text = "是否花费" + netAnalysis.needCoin.ToString() + "铜币进行维修箭塔？";
		}else{
			
		}
	}

	/// <summary>
	/// On success it stores the coin total, refreshes the main labels and has the open UIForJianTa
	/// request its status again. It then copies the returned status into GamePlayer and the scene's
	/// ArrowTower, and closes both itself and the parent panel.
	/// </summary>
	public void RecvJianTaWeiXiu_JianTaWeiXiu(JianTa.JianTaWeiXiu netAnalysis){
		if (netAnalysis.flag == 1) {
			GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();

			GameObject.Find("UIForJianTa").GetComponent<UIForJianTa>().DoGetStatus();

			GamePlayer.Instance.arrowtower.status = netAnalysis.status;
			GameObject.Find("ArrowTower").GetComponent<ArrowTower>().curArrowTowerState = GamePlayer.Instance.arrowtower.status;

			Destroy(this.gameObject);
			((UIForJianTa)uiParent).OnGuanBi();
		}else{
			GMLog.CreatGMLog("您的铜币不足",CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}
	#endregion
	/// <summary>
	/// Sends the repair request with this dialog as owner.
	/// </summary>
	void OnQueDing(){
		((MainForMyCountry)gamelogic).SendMsg(new JianTa.JianTaWeiXiu(this));
	}
}
