/*
 * Shows the government level in label_Lv, and closes the parent UIForGovernment window from the
 * guanbi button after playing a click sound. Initialize fills the label once, so the shown level
 * does not change if the level changes later.
 */
using UnityEngine;

public class GlobalForGovern : CLUIGroup {

	protected override string sprites ()
	{
		return @"
		guanbi,		guanbi,		Button;
		label_Lv,	label_Lv,	Label;
		";
	}
	
	protected override string resources ()
	{
		return string.Empty;
	}

	public override void Initialize ()
	{
		base.Initialize ();
		InitButton ();
		InitLabel ();
	}
	private void InitButton()
	{
		this.GetSprite<UIButton> ("guanbi").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton> ("guanbi").methodToInvoke = "OnGuanBi";
	}

	void Update()
	{

	}

	void InitLabel()
	{
		this.GetSprite<SpriteText>("label_Lv").Text = GamePlayer.Instance.government.level.ToString();
	}

	public void OnGuanBi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		((UIForGovernment)this.uiParent).PClose ();
	}
}
