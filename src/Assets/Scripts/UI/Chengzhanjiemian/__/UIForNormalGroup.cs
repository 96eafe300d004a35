/*
 * The normal upgrade button group. It enables the upgrade button only when ground status is 0 and
 * the player meets the stored coin and government-level thresholds. A flag-1 RaiseLevel reply
 * starts the countdown that NormalGroupForJiaoChang.Update displays.
 */
using UnityEngine;

public class UIForNormalGroup : CLUIGroup
{
    public UIForNormalGroup()
    {
    }
    protected override string sprites  (){
		return @"
		shengji,			shengji,			Button;
		";
	}
	protected override string resources() {  return string.Empty; } 
	
	public override void Initialize() {
		base.Initialize ();
        InitButton();
	}
    //是否能进行升级
    public void InitButton()
    {
        GetSprite<UIButton>("shengji").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shengji").methodToInvoke = "OnShengJi";
        // Initialize calls this before SetInfo, when both thresholds are still 0, so that first
        // pass compares against 0. UIForShengjiItem.SetButton calls it again after SetInfo with
        // the received values.
        if (GamePlayer.Instance.ground.status == 0)
        {
            if (GamePlayer.Instance.users.coin_num >= needCoin && GamePlayer.Instance.government.level >= needLevel)
            {
                GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.NORMAL);
            }
            else
            {
                GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
            }
        }
        else
        {
                // While an upgrade is running, the button is hidden by scaling it to zero rather
                // than disabled.
                GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
        }
    }
    private int needCoin;
    private int needLevel;
    public void SetInfo(NetGround.GetCurStatus netAnalysis)
    {
        needCoin = netAnalysis.needCoin;
        needLevel = netAnalysis.needLevel;
    }
	
	#region 响应事件
	private void OnShengJi(){
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        ((MainForMyCountry)this.gamelogic).SendMsg(new NetGround.RaiseLevel(this));
       
	}
	public void RecvNetGround_RaiseLevel(NetGround.RaiseLevel netAnalysis){
        if (netAnalysis.flag == 1 )
        {
            // The countdown label of the NormalGroupForJiaoChang under JiaoChangItem is hidden by
            // scale before the panel closes.
            GameObject.Find("JiaoChangItem").GetComponentInChildren<NormalGroupForJiaoChang>().
                GetSprite<SpriteText>("label_shengji").transform.localScale = Vector3.zero;
            // The reply's cd_time is treated as seconds remaining. Adding
            // Time.realtimeSinceStartup stores an absolute deadline, so 300 at realtime 12.5
            // stores 312.5.
            GamePlayer.Instance.ground.cd_time = netAnalysis.cd_time + Time.realtimeSinceStartup;
            GamePlayer.Instance.ground.status = 1;
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            GameObject.Find("UIForJiaoChang").GetComponent<UIForJiaoChang>().PClose();
        }
        else
        {
            GMLog.CreatGMLog("升级条件未满足。",CLUILabel.Enum_NormalColor.Huang,0.2f);
        }
    }
	#endregion
}
