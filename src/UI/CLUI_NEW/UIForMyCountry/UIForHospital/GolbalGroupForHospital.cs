/*
 * Hospital panel header with a close button and a level label. The label is filled once during
 * Initialize from GamePlayer.Instance.hospital.level, and closing calls PClose on the parent
 * UIForHospital.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;


public class GolbalGroupForHos : CLUIGroup {
	#region Methods
	public GolbalGroupForHos() {}
	protected override string sprites()
	{
		return @"
		guanbi,		guanbi,		Button;
		label_Lv,	label_Lv,	Label;
		";
	}

	protected override string resources()
	{
		return string.Empty;
	}

	public override void Initialize()
	{
		base.Initialize();
		InitButton();
		InitLabel();
	}


    #region
    void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
    }

    #endregion
	void InitLabel()
	{
		// The level is read only here, so a level change while the panel is open is not shown
		// until the panel is initialised again.
		GetSprite<SpriteText>("label_Lv").Text = GamePlayer.Instance.hospital.level.ToString();
	}

    public void OnGuanBi()
    {
		// The close sound plays before the parent closes, and the cast requires the direct parent
		// to be a UIForHospital.
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_call_off");
		((UIForHospital)uiParent).PClose();
    }
	#endregion
}
