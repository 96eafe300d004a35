/*
 * Header group for the farm panel. It shows the farm level from GamePlayer and wires its close
 * button to play the cancel sound and close the owning UIForFarm.
 */
using UnityEngine;

public class GlobalGroupForFarm : CLUIGroup
{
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
	
	private void InitButton()
	{
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
	}

	private void InitLabel()
	{
		// The level is read once here, so later level changes are not shown until the group is
		// initialized again.
		GetSprite<SpriteText>("label_Lv").Text = GamePlayer.Instance.farm.level.ToString();
	}

	public void OnGuanBi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_call_off");

		((UIForFarm)uiParent).PClose();
	}
}
