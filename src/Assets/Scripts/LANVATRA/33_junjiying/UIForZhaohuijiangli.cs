using UnityEngine;

/// <summary>
/// Shows a dialog that asks whether to spend gold (元宝) to retrieve a reward. The parent must be a
/// UIForDuizhenGroup, which supplies the id through SendMarkId. SetGroup must be called before
/// Initialize, because Initialize writes gold into the prompt at that moment, and without it the
/// prompt shows 0. Confirming sends GetCurReward. The reply handler either shows a shortage notice
/// and keeps the dialog open, or disables the parent's zhaohui button, stores the new soldier and
/// work counts, refreshes the main UI label and destroys the dialog.
/// </summary>
public class UIForZhaohuijiangli : CLUIGroup
{
    private int zhaohuiId;
    private int gold;
    private bool lingjiang;
    /// <summary>sprites加载文件</summary>
    protected override string sprites()
    {
        return @"
		guanbi,		guanbi,		Button;
		queding,	queding,	Button;
		quxiao,		quxiao,		Button;
		Label_neirong,	Label_neirong,		Label;
		";
    }
    /// <summary> 需要加载的资源 </summary>
    protected override string resources()
    {
        return "";
    }
    /// <summary>
    /// For initialization
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
        zhaohuiId = ((UIForDuizhenGroup)uiParent).SendMarkId();
        // The dialog is moved to the x and y of the object tagged UIParent, keeping its own z.
        transform.position = new Vector3(GameObject.FindWithTag("UIParent").transform.position.x,
          GameObject.FindWithTag("UIParent").transform.position.y, transform.position.z);
        // The cost is read here and only here, so a later SetGroup call does not change the text.
        transform.GetComponentInChildren<LabelGroupForDIYText>().ShowTextString("您是不是要花费,6#" + gold.ToString() + ",2#元宝找回奖励？,6", 34);
        InitButton();
    }
    public void SetGroup(NetZhenYingZhan.GetCurRetrieve Infor)
    {
        gold = Infor.needGold;
    }
    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
        GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("queding").methodToInvoke = "OnQueding";
        GetSprite<UIButton>("quxiao").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("quxiao").methodToInvoke = "OnQuxiao";
    }

    private void OnGuanBi()
    {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_call_off");
		GameObject.Destroy(gameObject);
    }
    private void  OnQueding()
    {

        // The reply arrives at RecvNetZhenYingZhan_GetCurrewardZhaohui on this object.
        gamelogic.SendMsg(new NetZhenYingZhan.GetCurReward(this,1,zhaohuiId));
    }
    public void RecvNetZhenYingZhan_GetCurrewardZhaohui(NetZhenYingZhan.GetCurReward Infro)
    {
        // Flag 0 only shows the notice. The dialog stays open, so the player can cancel.
        if (Infro.flag == 0)
        {
			AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_call_off");
			GMLog.CreatGMLog("对不起，元宝不足，不能进行找回!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
        else
        {
			AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("ASButton_sure");
            ((UIForDuizhenGroup)uiParent).GetSprite<UIButton>("zhaohui").SetControlState(UIButton.CONTROL_STATE.DISABLED);
            GamePlayer.Instance.users.sol_num = Infro.user_curSol;
            GamePlayer.Instance.users.work_num = Infro.user_curWork;
            GMLog.CreatGMLog("恭喜您，获得了兵力"+Infro.get_sol_num.ToString()+"战功"+Infro.get_work_num.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            GameObject.Destroy(gameObject);
        }
    }
    private void OnQuxiao()
    {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		GameObject.Destroy(gameObject);
    }
}
