/*
 * Confirm dialog for paying gold to finish a house timer. msgState picks the path: true means
 * training and false means upgrade. SetUIForHouseMsg asks the server for the gold cost, and
 * RecvNetHouse_GetAddKind or RecvNetHouse_RaiseLevel writes that cost into the prompt. OnQueDing
 * then sends the matching purchase, and the success handlers update GamePlayer.Instance and
 * destroy the dialog.
 */
using UnityEngine;

public class UIForHouseMsg : UIForConfirm {

    /// <summary>
    /// Must be set through setMsgState before SetUIForHouseMsg or OnQueDing runs; the default false
    /// selects the upgrade path.
    /// </summary>
    bool msgState = false;

    public UIForHouseMsg() { }

    public void setMsgState(bool state)
    {
        msgState = state;
    }

    public void RecvNetHouse_SpeedUp(House.SpeedUpPress netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
            // Setting finish_time to zero makes the "finish_time + 1 > now" check in
            // NormalGroupForVil fail once realtime passes one second, which ends the training
            // countdown.
            GamePlayer.Instance.house.finish_time = 0;
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            Destroy(gameObject);
        }
		else{
			GMLog.CreatGMLog("对不起，元宝不足，不能够进行加速!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}

    }

    public void RecvNetHouse_RaiseSpeedUp(House.SpeedRaiseUp netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
            GamePlayer.Instance.house.level = netAnalysis.curHouseLevel;
            // Steps status down by one numeric value, so the result depends on how the HouseState
            // values are numbered.
            GamePlayer.Instance.house.status--;
            GamePlayer.Instance.house.cd_time = 0;
			// Both lookups find the scene object named "FolkHouse"; if that object is absent,
			// GetComponent is called on null and throws.
			GameObject.Find("FolkHouse").GetComponent<FolkHouse>().curLVHouseState = (int)HouseState.StateFree;
			ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(GameObject.Find("FolkHouse").GetComponent<FolkHouse>().shengjidonghua);
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            Destroy(gameObject);
        }
		else{
			GMLog.CreatGMLog("对不起，元宝不足，不能够进行加速!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
    }

    public void RecvNetHouse_GetAddKind(House.GetAddKind netAnalysis)
    {
        // The needed gold is spliced between the fixed text segments of the prompt; the second
        // argument 34 is passed through to ShowTextString.
        transform.GetComponentInChildren<LabelGroupForDIYText>().ShowTextString("您是不是要花费,6#" + netAnalysis.needGold.ToString() + ",2#元宝来缩短招募等待时间,6", 34);
    }

    public void RecvNetHouse_RaiseLevel(House.RaiseLevel netAnalysis)
    {
        transform.GetComponentInChildren<LabelGroupForDIYText>().ShowTextString("您是不是要花费,6#" + netAnalysis.needLevelGold.ToString() + ",2#元宝来缩短升级等待时间,6", 34);
    }

    public void SetUIForHouseMsg()
    {
        if (msgState == true)
        {
            ((MainForMyCountry)gamelogic).SendMsg(new House.GetAddKind(this));
        }
        else
        {
            ((MainForMyCountry)gamelogic).SendMsg(new House.RaiseLevel(this));
        }
    }

    void OnQueDing()
    {
        if (msgState == true)
        {
            ((MainForMyCountry)gamelogic).SendMsg(new House.SpeedUpPress(this));
        }
        else
        {
            ((MainForMyCountry)gamelogic).SendMsg(new House.SpeedRaiseUp(this));
        }
    }
}
