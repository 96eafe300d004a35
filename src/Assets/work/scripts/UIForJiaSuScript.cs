/*
 * Confirm dialog for paying gold to speed up a wall upgrade. OnQueDing sends a JiaSu request and
 * RecvPreJiaSu_JiaSu shows the price text. RecvJiaSu_JiaSu applies a successful result to the
 * player, the wall, the upgrade animation and the main UI.
 */
using UnityEngine;
using ChengQiang;
using Newtonsoft.Json.Linq;

public class UIForJiaSu : UIForConfirm {

	public void RecvPreJiaSu_JiaSu(PreJiaSu netAnalysis){
		if(netAnalysis.flag == 1){
			GetComponentInChildren<LabelGroupForDIYText>().ShowTextString("您是不是要花费,6#" + netAnalysis.needGold.ToString() + ",2#元宝进行加速升级城墙？,6",34f);
		}else{
			GMLog.CreatGMLog("您的元宝不足",CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}

	public void RecvJiaSu_JiaSu(JiaSu netAnalysis){
		if(netAnalysis.flag == 1){
			GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			GamePlayer.Instance.wall.cd_time = Time.realtimeSinceStartup;
			GameObject.Find("UIForChengQiang").GetComponent<UIForChengQiang>().OnGuanBi();
			// The status is stored on GamePlayer first and then copied to the CityWall component.
			GamePlayer.Instance.wall.status = netAnalysis.status;
			GameObject.Find("CityWall").GetComponent<CityWall>().curWallState = GamePlayer.Instance.wall.status;
			GamePlayer.Instance.wall.level = netAnalysis.curWallLevel; //升级后的城墙等级
			GameObject.Find("CityWall").GetComponent<CityWall>().curLVWallState = 0;
			ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(GameObject.Find("CityWall").GetComponent<CityWall>().shengjidonghua);
			// The dialog is destroyed before its parent's OnGuanBi is called.
			Destroy(gameObject);
			((UIForChengQiang)uiParent).OnGuanBi();
		}else{
			GMLog.CreatGMLog("您的元宝不足",CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}

	void OnQueDing(){
		((MainForMyCountry)gamelogic).SendMsg(new JiaSu(this));
	}
}
