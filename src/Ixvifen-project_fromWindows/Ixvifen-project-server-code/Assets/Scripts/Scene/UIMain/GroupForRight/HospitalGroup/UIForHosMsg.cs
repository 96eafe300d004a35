/*
 * Confirmation prompt for the hospital's two gold speed-ups: msgState true selects the treatment
 * speed-up and false selects the level-up speed-up. SetUIForHosMsg requests the price, the price
 * reply writes the prompt text, and OnQueDing sends the matching speed-up request. A successful
 * reply updates gold, zeroes the matching deadline so NormalGroupForHos.Update ends that countdown
 * on the next frame, and destroys the prompt.
 */
using YiGuan;
using UnityEngine;

//治疗所提示信息
public class UIForHosMsg : UIForConfirm
{
    bool msgState;   
    
    public void setMsgState(bool state)
    {
        msgState = state;
    } 
    public void RecvNetHospital_SpeedUp(YiGuan.SpeedUpPress netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {           
            GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
            GamePlayer.Instance.hospital.finish_time = 0;
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            Destroy(gameObject);
        }
        else {
            // Any flag other than 1 shows this same message and keeps the prompt open.
            GMLog.CreatGMLog("对不起，元宝不足，不能够进行加速治疗!", global::CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }
    public void RecvNetHospital_RaiseSpeedUp(YiGuan.SpeedRaiseUp netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
            GamePlayer.Instance.hospital.level = netAnalysis.curHospitalLevel;
            // Decrementing clears the level-up part of the status: 3 becomes 2 and 1 becomes 0,
            // which holds only while a level-up is running.
            GamePlayer.Instance.hospital.status--;
            GamePlayer.Instance.hospital.cd_time = 0;
            // Needs an active object named Hospital with a Hospital component, since Find returns
            // null otherwise.
            GameObject.Find("Hospital").GetComponent<Hospital>().curLVHospitalState = 0;
            ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(GameObject.Find("Hospital").GetComponent<Hospital>().shengjidonghua);
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            Destroy(gameObject);
        }
        else
        {
            GMLog.CreatGMLog("对不起，元宝不足，不能够进行加速!", global::CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }
    public void RecvNetHospital_GetAddKind(YiGuan.GetAddKind netAnalysis)
    {
        transform.GetComponentInChildren<LabelGroupForDIYText>().ShowTextString("您是不是要花费,6#" + netAnalysis.needGold.ToString() + ",2#元宝来缩短治疗等待时间,6", 34.0f);
    }
    public void RecvNetHospital_RaiseLevel(YiGuan.RaiseLevel netAnalysis)
    {
        transform.GetComponentInChildren<LabelGroupForDIYText>().ShowTextString("您是不是要花费,6#" + netAnalysis.needLevelGold.ToString() + ",2#元宝来缩短升级等待时间,6", 34.0f);
    }
    public void SetUIForHosMsg()
    {
        if (msgState)
        {
            gamelogic.SendMsg(new YiGuan.GetAddKind(this));
        }
        else
        {
            gamelogic.SendMsg(new YiGuan.RaiseLevel(this));
        }
    }

    private void OnQueDing()
    {
        if (msgState)
        {
            gamelogic.SendMsg(new YiGuan.SpeedUpPress(this));
        }
       else
        {
            gamelogic.SendMsg(new YiGuan.SpeedRaiseUp(this));
        }
    }
}
