/*
 * A panel that hosts the learning record list: Initialize sets up the List sprite and makes this
 * panel its parent, and SetUI hands the server's ViewSkillLog to it to rebuild.
 */
using UnityEngine;

public class UIForXueXiJiLv : CLUIPanel1 {
	protected override string sprites()
	{
		return @"
		List,	List,	List;
		guanbi,	guanbi,	Button;
		";
	}
	protected override string resources()
	{
		return @"";
	}
	public override void Initialize()
	{
		base.Initialize();
		InitButton();
		// The list is initialized before SetParent, and SetUI must come after both.
		GetSprite<ListForXueXiJiLu>("List").Initialize();
		GetSprite<ListForXueXiJiLu>("List").SetParent(this);
	}
	void InitButton(){
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke=this;
		GetSprite<UIButton>("guanbi").methodToInvoke="OnGuanBi";
	}
	public void SetUI(GeneralView.ViewSkillLog netAnalysis){
		GetSprite<ListForXueXiJiLu>("List").PutToList(netAnalysis);
	}
	void OnGuanBi(){
		// Plays the Button_call_off sound, then PClose closes the panel.
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_call_off");
		PClose();
	}
}
