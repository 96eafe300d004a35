/// <summary>
/// Shows a hub panel whose five feature buttons forward a message to the parent UI object, each
/// only when the player's level is high enough. Initialize must run before any click, because
/// InitButton binds each button to a handler by its method name as a string. Every feature handler
/// plays a click sound and then either calls SendMessage on uiParent's GameObject or shows a yellow
/// notice giving the required level. The close button calls PClose. This panel never closes itself
/// when a feature opens.
/// </summary>
public class UIForJunJiYing : CLUIPanel1
{
    /// <summary>sprites加载文件</summary>
    protected override string sprites()
    {
        // Each row gives a lookup name, a path and a type. The Button names here are the keys that
        // InitButton passes to GetSprite.
        return @"
		guanbi,			guanbi,			Button;
		zhenyingzhan,	zhenyingzhan,	Button;
		qunyinghui,		qunyinghui,		Button;
		jingjichang,	jingjichang,	Button;
		tanxian,		tanxian,		Button;
		zhengba,		zhengba,		Button;
		";
    }
    /// <summary> 需要加载的资源 </summary>
    protected override string resources()
    {
        return @"
		UIForJuntuan,	UIPrefabs/UIForJunJiYing/UIForJuntuan,		Panel;
		UIZhenYingZhan,	UIPrefabs/UIForJunJiYing/UIZhenYingZhan,	Panel;
		UIForQunYingHui,	UIPrefabs/UIForJunJiYing/UIForQunYingHui,	Panel;
		UIForJingJiChang,	UIPrefabs/UIForJunJiYing/UIForJingJiChang,	Panel;
		UIForTanxian,		UIPrefabs/UIForCangbaodong/UIForTanxian/UIForTanxian,Panel;
		";
    }
    /// <summary>
    /// For initialization
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
        InitButton();
    }

    /// <summary>
    /// methodToInvoke holds a method name as a string, so renaming any On* handler below also
    /// requires changing the string that binds it here.
    /// </summary>
    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
        GetSprite<UIButton>("zhenyingzhan").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("zhenyingzhan").methodToInvoke = "OnZhenyingzhan";
        GetSprite<UIButton>("qunyinghui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("qunyinghui").methodToInvoke = "OnQunyinghui";
        GetSprite<UIButton>("jingjichang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jingjichang").methodToInvoke = "OnJingjichang";
        GetSprite<UIButton>("tanxian").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("tanxian").methodToInvoke = "OnTanxian";
        GetSprite<UIButton>("zhengba").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("zhengba").methodToInvoke = "OnZhengba";
    }

    private void OnGuanBi()
    {
        PClose();
    }

    public void OnZhenyingzhan()
    {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		// The level check is inclusive. Level 9 gets the notice, while level 10 or higher forwards
		// "OnZhenYingZhan" to the parent.
		if (GamePlayer.Instance.users.level>=10){
			// SendMessage runs the method of that name on the components of the parent's
			// GameObject. The parent decides what opens next.
			uiParent.gameObject.SendMessage("OnZhenYingZhan");
		}else{
			GMLog.CreatGMLog("阵营战10级开启", CLUILabel.Enum_NormalColor.Huang , 0.2f);
		}
    }
    public void OnQunyinghui()
    {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		if (GamePlayer.Instance.users.level>=11){
			uiParent.gameObject.SendMessage("OnQunYingHui");
		}else{
			GMLog.CreatGMLog("群英会11级开启", CLUILabel.Enum_NormalColor.Huang , 0.2f);
		}
    }

    public void OnJingjichang()
    {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		if (GamePlayer.Instance.users.level>=22){
			uiParent.gameObject.SendMessage("OnJingJiChang");
		}else{
			GMLog.CreatGMLog("竞技场22级开启", CLUILabel.Enum_NormalColor.Huang , 0.2f);
		}
    }
    public void OnTanxian()
    {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		if (GamePlayer.Instance.users.level>=25){
			uiParent.gameObject.SendMessage("OnTanxian");
		}else{
			GMLog.CreatGMLog("探险功能25级开启", CLUILabel.Enum_NormalColor.Huang , 0.2f);
		}
    }

    public void OnZhengba()
    {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		if (GamePlayer.Instance.users.level>=32){
			// The zhengba button forwards the message "OnJuntuan", and it needs level 32 or
			// higher.
			uiParent.gameObject.SendMessage("OnJuntuan");
		}else{
			GMLog.CreatGMLog("军团争夺32级开启", CLUILabel.Enum_NormalColor.Huang , 0.2f);
		}
    }
    
}
