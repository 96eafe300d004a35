/*
 * Confirmation dialog for government speed-ups, with two modes chosen by msgState. SetUIForMsg
 * asks the server for a gold price, sending SpeedUpPress when msgState is true and RaiseLevel when
 * it is false. The matching Recv handler writes that price into the prompt. OnQueDing then sends
 * GatherSpeedUp or SpeedRaiseUp. On success, their handlers update GamePlayer.Instance, refresh
 * the main UI labels, close the government panel and hide this dialog. setMsgState must run before
 * SetUIForMsg and OnQueDing, since both branch on it. msgState defaults to false.
 */
using UnityEngine;
/// <summary>
/// 政府内政弹框。
/// </summary>
public class UIForGovernMsg : UIForConfirm
{
    /// <summary>
    /// true selects the speed-up flow and false the level-up shortening flow.
    /// </summary>
    bool msgState;
    /// <summary>
    /// Set from the parent NormalForGovern in the SpeedUpPress handler. A value above 0 switches
    /// the prompt wording from speeding up tax to increasing it.
    /// </summary>
    int goldTime;
    int coinTime;
    public UIForGovernMsg()
        : base()
    { }
    /// <summary>
    /// 设置弹窗需要使用的标识。
    /// </summary>
    /// <param name="state"></param>
    public void setMsgState(bool state)
    {
        msgState = state;
    }
    /// <summary>
    /// 接受加速返回的信息。
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void RecvNetGovernment_GatherSpeedUp(NetGovernment.GatherSpeedUp netAnalysis)
    {
        // flag 1 means success; any other value only shows the server's reason as a yellow log.
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
            // finish_time is zeroed locally, while status is taken from the server.
            GamePlayer.Instance.government.finish_time = 0;
            GamePlayer.Instance.government.status = netAnalysis.status;
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            (((UIForGovernment)uiParent.uiParent)).PClose();
            // The dialog's parent's parent must be a UIForGovernment for the cast above to
            // succeed. The dialog is then hidden by zero scale, not destroyed.
            this.gameObject.transform.localScale = Vector3.zero;
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }
    /// <summary>
    /// 接受提升加速返回的信息。
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void RecvNetGovernment_RaiseSpeedUp(NetGovernment.SpeedRaiseUp netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
            GamePlayer.Instance.government.level = netAnalysis.curGovernmentLevel;
            // Unlike the gather handler, status is decremented locally instead of being read from
            // the reply.
            GamePlayer.Instance.government.status--;
            GamePlayer.Instance.government.cd_time = 0;
            // GameObject.Find returns null when no object named "Goverment" exists, which would
            // make these two lines throw.
            GameObject.Find("Goverment").GetComponent<Government>().curLVGoverState = 0;
            ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(GameObject.Find("Goverment").GetComponent<Government>().shengjidonghua);
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            (((UIForGovernment)uiParent.uiParent)).PClose();
            this.gameObject.transform.localScale = Vector3.zero;
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }
    /// <summary>
    /// 接受加速按键金额的返回信息。
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void RecvNetGovernment_SpeedUpPress(NetGovernment.SpeedUpPress netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // The cast requires the direct parent to be a NormalForGovern.
            goldTime = ((NormalForGovern)uiParent).SetGoldTime();
            if (goldTime > 0)
                this.transform.GetComponentInChildren<LabelGroupForDIYText>().ShowTextString("您是不是要花费,6#" + netAnalysis.needGold.ToString() + ",2#元宝来增加税收,6", 34f);
            else
                this.transform.GetComponentInChildren<LabelGroupForDIYText>().ShowTextString("您是不是要花费,6#" + netAnalysis.needGold.ToString() + ",2#元宝来加速税收,6", 34f);
        }
        else
        {
            // On failure, a fixed error text goes to Label_neirong instead of the DIY label group.
            this.GetSprite<SpriteText>("Label_neirong").Text = "系统错误,请刷新";
        }
    }
    /// <summary>
    /// 接受升级缩短金额的返回信息。
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void RecvNetGovernment_RaiseLevel(NetGovernment.RaiseLevel netAnalysis)
    {
        // A failed reply leaves the prompt unchanged.
        if (netAnalysis.flag == 1)
        {
            this.transform.GetComponentInChildren<LabelGroupForDIYText>().ShowTextString("您是不是要花费,6#" + netAnalysis.needGold.ToString() + ",2#元宝来缩短升级等待时间,6", 34f); 
        }
    }
    /// <summary>
    /// 通过判断修改确定按钮的信息
    /// </summary>
    public void SetUIForMsg()    
    {	
        if (msgState)
        {
            ((MainForMyCountry)gamelogic).SendMsg(new NetGovernment.SpeedUpPress(this));
        }
        else
        {
            ((MainForMyCountry)gamelogic).SendMsg(new NetGovernment.RaiseLevel(this, -1));
        }
    }
    /// /// 确定按钮的按下的方法
    void OnQueDing()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // This sends the purchase itself, while SetUIForMsg only fetches the price.
        if (msgState)
        {
            ((MainForMyCountry)gamelogic).SendMsg(new NetGovernment.GatherSpeedUp(this));
        }
        else
        {
            ((MainForMyCountry)gamelogic).SendMsg(new NetGovernment.SpeedRaiseUp(this));
        }
    }
}
