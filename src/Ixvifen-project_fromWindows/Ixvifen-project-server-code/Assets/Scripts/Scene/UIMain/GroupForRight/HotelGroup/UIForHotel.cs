/*
 * Hotel main panel: it wires the close button, shows the hotel level once during Initialize, and
 * parents and initializes HotelItem, which holds the hotel options.
 */
using UnityEngine;

/// 宾馆，主页面

public class UIForHotel : CLUIPanel1
{
	protected override string sprites()
	{
		return
		@"
		guanbi,		guanbi,		Button;
		LV,			LV,			Label;
		HotelItem,	HotelItem,	Item;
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
		InitItem();
	}
	
	private void InitButton()
	{
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
	}
	
	private void InitLabel()
	{
		GetSprite<SpriteText>("LV").Text = "Lv." + GamePlayer.Instance.hotel.level.ToString();
	}
	
	private void InitItem()
	{
		GetSprite<CLUIItem>("HotelItem").SetParent(this);
		GetSprite<CLUIItem>("HotelItem").Initialize();
	}
	
	/// <summary>
	/// Public so NormalGroupForHotel can close the panel after a successful level-up or speed-up;
	/// the click sound plays in both cases.
	/// </summary>
	public void OnGuanBi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		PClose();
	}
}
