/*
 * A base confirmation panel without the bottom overlay. guanbi and quxiao play a click sound and
 * destroy it. queding is wired by name to OnQueDing, which subclasses such as UIForTuiChuYouXi
 * provide.
 */
using UnityEngine;

public class UIForConfirm : CLUIPanel 
{
	
	#region 重写基类方法
	
	protected override string resources()
	{
		return string.Empty;
	}

	protected override string sprites()
	{
		return @"
		guanbi,	guanbi,	Button;
		queding,	queding,	Button;
		quxiao,	quxiao,	Button;
		Label_neirong,	Label_neirong,	Label;
		Label_neirong1, Label_neirong1,	Label;
		Label_neirong2, Label_neirong2,	Label;
		di_2,	di_2,	Button";
	}
	
	public override void Initialize()
	{
		// Cleared before base.Initialize, because CLUIPanel.Initialize reads it.
		needAddBottom = false;
		base.Initialize();
		InitLabel();
		InitButton();
	}	
	#endregion
	#region 必要函数
	void InitLabel()
	{
		
	}
	
	private void InitButton()
	{
		this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;		
		this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		
		this.GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;		
		// Invoked by name, so a subclass's method must be named exactly OnQueDing.
		this.GetSprite<UIButton>("queding").methodToInvoke = "OnQueDing";

		this.GetSprite<UIButton>("quxiao").scriptWithMethodToInvoke = this;		
		this.GetSprite<UIButton>("quxiao").methodToInvoke = "OnGuanBi";
	}

	
	public void OnGuanBi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		Destroy(gameObject);
	}
	#endregion
}
