/*
 * Confirmation dialog for spending gold to shorten a barrack wait. msgState, set by the caller
 * before SetUIForMsg, selects training (true) or upgrade (false). SetUIForMsg requests the price,
 * and the reply writes it into the child LabelGroupForDIYText; OnQueDing sends the matching
 * speed-up request. A successful reply updates gold, zeroes the matching deadline so
 * NormalGroupForBarrack's Update ends that countdown, refreshes the HUD and destroys the dialog. A
 * failure only logs a message.
 */
using UnityEngine;
using Barrack;

public class UIForMsg : UIForConfirm
{
    private bool msgState;
    public void setMsgState(bool state) {
        msgState = state;
    }

    public void RecvNetBarrack_SpeedUp(Barrack.SpeedUpPress netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
            GamePlayer.Instance.barrack.finish_time = 0;
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            Destroy(gameObject);
        }
        else
        {
            GMLog.CreatGMLog("对不起，元宝不足，不能够进行加速!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }
    public void RecvNetBarrack_RaiseSpeedUp(Barrack.SpeedRaiseUp netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
            GamePlayer.Instance.barrack.level = netAnalysis.curBarrackLevel;
            // Status drops by one: 1 (upgrading) becomes 0, and 3 becomes 2 because training is
            // still running.
            GamePlayer.Instance.barrack.status--;
            GamePlayer.Instance.barrack.cd_time = 0;
            // Also clears the Camp object's curLVBarrackState and removes that object's
            // shengjidonghua from ShengJiDongHuaManager.
            GameObject.Find("Camp").GetComponent<Camp>().curLVBarrackState = 0;
            ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(GameObject.Find("Camp").GetComponent<Camp>().shengjidonghua);
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            Destroy(gameObject);
        }
        else
        {
            GMLog.CreatGMLog("对不起，元宝不足，不能够进行加速!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    public void RecvNetBarrack_GetAddKind(Barrack.GetAddKind netAnalysis)
    {
        // The reply's needGold is spliced into the fixed text; the upgrade price below uses the
        // same call shape with needLevelGold.
        transform.GetComponentInChildren<LabelGroupForDIYText>().ShowTextString("您是不是要花费,6#" +
                      netAnalysis.needGold + ",2#元宝来缩短训练等待时间,6", 34);
    }
    public void RecvNetBarrack_RaiseLevel(Barrack.RaiseLevel netAnalysis)
    {
        transform.GetComponentInChildren<LabelGroupForDIYText>().ShowTextString("您是不是要花费,6#" +
              netAnalysis.needLevelGold + ",2#元宝来缩短升级等待时间,6", 34);
    }
     public void SetUIForMsg() {
         if (msgState)
         {
             ((MainForMyCountry)gamelogic).SendMsg(new Barrack.GetAddKind(this));
         }
         else
         {
             ((MainForMyCountry)gamelogic).SendMsg(new Barrack.RaiseLevel(this));
         }
    }

     private void OnQueDing()
     {
         if (msgState)
         {
             ((MainForMyCountry)gamelogic).SendMsg(new Barrack.SpeedUpPress(this));
         }
         else {
             ((MainForMyCountry)gamelogic).SendMsg(new Barrack.SpeedRaiseUp(this));
         }
     }

}
