/*
 * Offers four payment-method buttons and a close button. Each method button plays the click sound
 * and passes the same payway1 URL, built from the user id, server id and rmb, to the Android
 * unityCallPay bridge. The four differ only in which button was pressed.
 */
using UnityEngine;
public class UIForPayWay_Group : CLUIGroup {
    public UIForPayWay_Group()
	{
	}
	
	protected override string resources()
	{
		return 
		@"
		";
	}
	
	protected override string sprites()
	{
        return
        @"
		duanxin,		duanxin/tupian,				Button;
		shenzhoufu,		shenzhoufu/tupian,			Button;
		yinlian,		yinlian/tupian,				Button;
		zhifubao,		zhifubao/tupian,			Button;
		guanbi,			guanbi,						Button;
		";
	}
    public override void Initialize()
    {
        base.Initialize();
        InitButton();
    }
    /// <summary>
    /// Amount placed in the money query parameter. It is 0 unless the opener sets it before a
    /// button is pressed.
    /// </summary>
    public int rmb
    {
        get;
        set;
    }
    /// <summary>
    /// Buttons call methods by name string, so each string must match one of the private methods
    /// below.
    /// </summary>
    private void InitButton()
    {
        GetSprite<UIButton>("duanxin").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("duanxin").methodToInvoke = "Onduanxin";
        GetSprite<UIButton>("shenzhoufu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shenzhoufu").methodToInvoke = "Onshenzhoufu";
        GetSprite<UIButton>("yinlian").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("yinlian").methodToInvoke = "Onyinlian";
        GetSprite<UIButton>("zhifubao").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("zhifubao").methodToInvoke = "Onzhifubao";
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "Onguanbi";
    }

    private void Onduanxin()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GUIUtils.callAndroidJava("unityCallPay", NetDataAnalysisBase.commonurl + "/common/payway/payway1?userId=" + GamePlayer.Instance.users.user_id + "&serverId=" + GamePlayer.Instance.serverId + "&money=" + rmb);
    }

    private void Onshenzhoufu()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GUIUtils.callAndroidJava("unityCallPay", NetDataAnalysisBase.commonurl + "/common/payway/payway1?userId=" + GamePlayer.Instance.users.user_id + "&serverId=" + GamePlayer.Instance.serverId + "&money=" + rmb);
    }

    private void Onyinlian()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GUIUtils.callAndroidJava("unityCallPay", NetDataAnalysisBase.commonurl+ "/common/payway/payway1?userId=" + GamePlayer.Instance.users.user_id + "&serverId=" + GamePlayer.Instance.serverId + "&money=" + rmb);
    }

    private void Onzhifubao()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GUIUtils.callAndroidJava("unityCallPay", NetDataAnalysisBase.commonurl + "/common/payway/payway1?userId=" + GamePlayer.Instance.users.user_id + "&serverId=" + GamePlayer.Instance.serverId + "&money=" + rmb);
    }

    private void Onguanbi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // Destroys only this panel's GameObject.
        Destroy(this.gameObject);
    }
}
