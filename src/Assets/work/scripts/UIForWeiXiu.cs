/*
 * Confirm dialog for paying coins to repair the wall. OnQueDing plays a click sound and sends
 * WeiXiu, RecvPreWeiXiu_WeiXiu shows the cost, and RecvWeiXiu_WeiXiu applies a success.
 */
using UnityEngine;
using ChengQiang;

public class UIForWeiXiu:UIForConfirm{


	public void RecvPreWeiXiu_WeiXiu(PreWeiXiu netAnalysis){
		if(netAnalysis.flag == 1){
			GetSprite<SpriteText>("Label_neirong").Text = "是否花费" + netAnalysis.needCoin.ToString() + "铜币进行维修城墙？";
		}else{
			GMLog.CreatGMLog("您的铜币不足",CLUILabel.Enum_NormalColor.Huang,0.2f);
		}

	}

	public void RecvWeiXiu_WeiXiu(WeiXiu netAnalysis){
		if(netAnalysis.flag == 1){
			GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			// UIForChengQiang is asked to refresh its status before this dialog and its parent
			// close; on failure only a notice is shown.
			GameObject.Find("UIForChengQiang").GetComponent<UIForChengQiang>().DoGetStatus();
			GamePlayer.Instance.wall.status = netAnalysis.status;
			GameObject.Find("CityWall").GetComponent<CityWall>().curWallState = GamePlayer.Instance.wall.status;
			Destroy(gameObject);
			((UIForChengQiang)uiParent).OnGuanBi();
		}else{
			GMLog.CreatGMLog("您的铜币不足",CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}

	void OnQueDing(){
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("ASButton_sure");
		((MainForMyCountry)gamelogic).SendMsg(new WeiXiu(this));
	}
}
