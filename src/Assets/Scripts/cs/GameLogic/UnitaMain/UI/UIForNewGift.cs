/*
 * Shows a timed gift panel. Update counts down to GamePlayer.Instance.newgift.giftNeedTime and,
 * once that time passes, asks the server for the current gift a single time. A successful reply
 * lists the gifts, each shown by a NewGiftGroup as a name*count label coloured by quality, and
 * reveals the lingqi button. Claiming updates the player's resources, sets the next deadline,
 * destroys the panel and posts one notice per stored gift.
 */
using UnityEngine;
using System.Collections.Generic;

public class NewGiftGroup : CLUIGroup 
{
protected override string sprites(){
return @"
		tubiaoimage,	tubiaoimage,	Button;
		name,			name,			Label;
		";
}

protected override string resources()
{
    return string.Empty;
}

    public override void Initialize()
    {
        base.Initialize();
    }
   
	public void SetNewGift(NewGift.Sys_Item setGift) {
		GetSprite<CLUILabel>("name").Text = setGift.name + "*" + setGift.count;
		changeColorForGift(setGift);
		GUIUtils.SetButtonTexture(GetSprite<UIButton> ("tubiaoimage"),setGift.pic);
	}
	
	public void changeColorForGift(NewGift.Sys_Item _setGift){
		// Qualities 1 to 7 each pick a colour; any other value, including 0, falls back to Mi.
		switch (_setGift.quality) {
		case 1: GetSprite<CLUILabel>("name").normalColor=CLUILabel.Enum_NormalColor.baise; break;
		case 2: GetSprite<CLUILabel>("name").NormalColor=CLUILabel.Enum_NormalColor.Green; break;
		case 3: GetSprite<CLUILabel>("name").NormalColor=CLUILabel.Enum_NormalColor.Lan; break;
		case 4: GetSprite<CLUILabel>("name").NormalColor=CLUILabel.Enum_NormalColor.Zi; break;
		case 5: GetSprite<CLUILabel>("name").NormalColor=CLUILabel.Enum_NormalColor.Cheng; break;
		case 6: GetSprite<CLUILabel>("name").NormalColor=CLUILabel.Enum_NormalColor.Hong; break;
		case 7: GetSprite<CLUILabel>("name").NormalColor=CLUILabel.Enum_NormalColor.Black; break;
		default: GetSprite<CLUILabel>("name").NormalColor=CLUILabel.Enum_NormalColor.Mi; break;
		}
	}
}

public class UIForNewGift : CLUIPanel
{
    private NewGift.Main m_nNetAnalysis;
    private NewGift.AddGift m_nNetGiftAnalysis;
	
	public int count;
	
	/// <summary>
	/// 0 while waiting for the deadline, 1 once the Main request has gone out, and 2 when the
	/// server reports no gift left. Only 0 lets Update send a request.
	/// </summary>
	int state;
	int curPageNo;
	int pageAllCount;
	
    protected override string sprites() {
		return @"
		guanbi,		guanbi,		Button;
		List,		List,		List;
		lingqi,		lingqi,		Button;	
		needtimein,	needtimein,	Label;
		";
    }

    protected override string resources() {
        return string.Empty;
    }
	
    public override void Initialize() {
        needAddBottom = false;
        base.Initialize();
        InitButton();
		state = 0;
		// Lingqi stays hidden at scale zero until RecvMain gets a successful reply.
		GetSprite<UIButton> ("lingqi").transform.localScale = Vector3.zero;
    }

	void Update() {
		if (GamePlayer.Instance.newgift.giftNeedTime > Time.realtimeSinceStartup) {
			GetSprite<SpriteText>("needtimein").Text= FormatTime( (int)(GamePlayer.Instance.newgift.giftNeedTime - Time.realtimeSinceStartup) );
		} else if(state == 0) {
			GetSprite<SpriteText>("needtimein").Text = string.Empty;
			OnLevelOne();
			state = 1;
		}
	}

	string FormatTime(int time) {
		// Same hh:mm:ss formatting as the tower panel, with a text prefix but no extra second, so
		// the last fraction of a second shows 00:00:00.
		return "距离下次领奖时间   "+ (time/3600 >= 10 ? (time/3600).ToString() : "0" + (time/3600)) + ":"
				+((time % 3600/60) >= 10 ? (time % 3600/60).ToString() : "0" + (time%3600/60)) + ":"
					+ ((time%60) >= 10 ? (time%60).ToString() : "0" + (time%60));//00:00:00
	}
	
	void InitList() {
		GetSprite<CLUIList> ("List").SetParent(this);
		GetSprite<CLUIList> ("List").Initialize();
	}
	
	void InitButton() {
		GetSprite<UIButton>("lingqi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("lingqi").methodToInvoke = "OnLingQi";
		
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

	}
	
	public void ShowInfro(int nPageNo ){
	}
	public void PageOver(int nPageNo)
	{	

	}
	
	/// <summary>
	/// On failure, a remainTime of zero or less ends the cycle with state 2. A positive remainTime
	/// sets a new deadline and returns to state 0, so Update asks again once that deadline passes.
	/// </summary>
	public void RecvMain( NewGift.Main netAnalysis){
		if (netAnalysis.flag == 1) {
			m_nNetAnalysis = netAnalysis;
			InitList();
			GetSprite<UIButton> ("lingqi").transform.localScale = Vector3.one;
			GetSprite<ListForNewGift>("List").SetList(netAnalysis);
		} else {
			if(netAnalysis.remainTime<=0.0f){
				state = 2;
				GetSprite<SpriteText>("needtimein").Text = "没有礼包可以领取了。";
			}else{
				GamePlayer.Instance.newgift.giftNeedTime = Time.realtimeSinceStartup + netAnalysis.remainTime;
				state = 0;
			}
		}

	}
	
	/// <summary>
	/// Only non-zero values overwrite the player's totals, so a returned 0 leaves that resource
	/// unchanged.
	/// </summary>
	public void RecvNetNewGift_AddGift( NewGift.AddGift netAnalysis ){
		if (netAnalysis.flag == 1) {
			if( netAnalysis.coin != 0 ){
				GamePlayer.Instance.users.coin_num = netAnalysis.coin;
			}
			if( netAnalysis.gold != 0 ){
				GamePlayer.Instance.users.gold_num = netAnalysis.gold;
			}
			if( netAnalysis.food != 0 ){
				GamePlayer.Instance.users.food_num = netAnalysis.food;
			}
			if( netAnalysis.soldier != 0 ){
				GamePlayer.Instance.users.sol_num = netAnalysis.soldier;
			}
			if( netAnalysis.pop != 0 ){
				GamePlayer.Instance.users.pop_num = netAnalysis.pop;
			}
			if( netAnalysis.order != 0 ){
				GamePlayer.Instance.users.order_num = netAnalysis.order;
			}
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			
			if(GameObject.Find("XuanZhuan")!=null){
				Destroy(uiParent.GetSprite<UIButton>("XuanZhuan").gameObject);		
			}
			GamePlayer.Instance.newgift.giftNeedTime = netAnalysis.left_time+Time.realtimeSinceStartup;
			
			Destroy(this.gameObject);

			// The notices come from m_nNetAnalysis, so a claim reply expects RecvMain to have
			// stored a successful gift list first.
			string[] coolect=new string[m_nNetAnalysis.gift.Length];
			for(int i=0;i<m_nNetAnalysis.gift.Length;i++){
				coolect[i]=("恭喜你获得" + m_nNetAnalysis.gift[i].name + " * " +  m_nNetAnalysis.gift[i].count);
			}
			
			GMLog.CreatGMLog(coolect,m_nNetAnalysis.gift.Length,30, CLUILabel.Enum_NormalColor.baise);

			count = netAnalysis.count;
			
			// A count of 1 sets xsdlb, removes xsdlbContainer from the parent
			// DaLiBaoListForMyCountry scroll list and updates that list's camera.
			if( netAnalysis.count == 1 ){
				GamePlayer.Instance.users.xsdlb = 1;
				((DaLiBaoListForMyCountry)uiParent).scrollList.RemoveItem(((Transform)GameObject.Find("UIMainForMyCountry/dalibao").transform).GetComponent<DaLiBaoListForMyCountry>().GetSprite<UIListItemContainer>("xsdlbContainer"), true);
				((DaLiBaoListForMyCountry)uiParent).UpdateCamera();
			}else{
			}			
		}
	}
	
    #region Send

    void OnGuanBi() {
		
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Destroy(this.gameObject);

    }

    void OnLingQi() {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("ASprop_get");
		((MainForMyCountry)gamelogic).SendMsg( new NewGift.AddGift(this) );
    }

    /// <summary>
    /// Requests the gift list with this panel as owner; the reply is handled by RecvMain.
    /// </summary>
    void OnLevelOne() {
		((MainForMyCountry)gamelogic).SendMsg( new NewGift.Main (this) );
    }
    #endregion
}
