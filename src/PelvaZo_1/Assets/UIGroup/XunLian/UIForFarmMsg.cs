/*
 * Confirmation dialog shared by the planting speed-up and the upgrade speed-up, chosen by
 * msgState. SetUIForFarmMsg sends a query whose reply puts the gold price into the prompt.
 * OnQueDing sends the matching speed-up request. A reply with flag 1 updates gold and the timer,
 * refreshes the main labels and destroys the dialog; any other reply logs a not-enough-gold
 * notice.
 */
using UnityEngine;

public class UIForFarmMsg : UIForConfirm
{
	/// <summary>
	/// True means planting speed-up and false means upgrade speed-up. It must be set before
	/// SetUIForFarmMsg or OnQueDing run.
	/// </summary>
	private bool msgState;
	
	public void setMsgState(bool state)
	{
		msgState = state;
	}

	public void RecvNetFarm_SpeedUp(Farm.SpeedUpPress netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{
			GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
			// Zeroing finish_time ends the planting countdown, so NormalGroupForFarm's Update
			// treats planting as done.
			GamePlayer.Instance.farm.finish_time = 0;

			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			
			Destroy(gameObject);
		}
		else
		{
			GMLog.CreatGMLog("对不起，元宝不足，不能够进行加速!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}

	public void RecvNetFarm_RaiseSpeedUp(Farm.SpeedRaiseUp netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{
			GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
			GamePlayer.Instance.farm.level = netAnalysis.curFarmLevel;
			// Subtracting 1 removes the upgrade part of the status. For example, 3 becomes 2
			// (planting still running) and 1 becomes 0.
			GamePlayer.Instance.farm.status--;

			GamePlayer.Instance.farm.cd_time = 0;

			// Finds the scene object named "Cropland", resets its state and removes its upgrade
			// animation.
			GameObject.Find("Cropland").GetComponent<Cropland>().curLVFarmState = 0;
			
			ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(GameObject.Find("Cropland").GetComponent<Cropland>().shengjidonghua);

			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			
			Destroy(gameObject);
		}
		else
		{
			GMLog.CreatGMLog("对不起，元宝不足，不能够进行加速!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}

	public void RecvNetFarm_GetAddKind(Farm.GetAddKind netAnalysis)
	{
		// Only needGold is used from this reply, and its flag is not checked.
		GetComponentInChildren<LabelGroupForDIYText>().ShowTextString("您是不是要花费,6#" + netAnalysis.needGold 
		                                                              + ",2#元宝来缩短种植等待时间,6", 34f);
	}

	public void RecvNetFarm_RaiseLevel(Farm.RaiseLevel netAnalysis)
	{
		GetComponentInChildren<LabelGroupForDIYText>().ShowTextString("您是不是要花费,6#" + netAnalysis.needLevelGold 
		                                                              + ",2#元宝来缩短升级等待时间,6", 34f);
	}

	public void SetUIForFarmMsg()
	{
		if(msgState)
		{
			((MainForMyCountry)gamelogic).SendMsg(new Farm.GetAddKind(this));
		}
		else
		{
			((MainForMyCountry)gamelogic).SendMsg(new Farm.RaiseLevel(this));
		}
	}
	
	private void OnQueDing()
	{
		if(msgState)
		{
			((MainForMyCountry)gamelogic).SendMsg(new Farm.SpeedUpPress(this));
		}
		else
		{
			((MainForMyCountry)gamelogic).SendMsg(new Farm.SpeedRaiseUp(this));
		}
	}
}
