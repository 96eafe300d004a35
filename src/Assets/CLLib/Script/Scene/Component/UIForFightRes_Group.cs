/*
 * Shows the battle result screen. Initialize wires the close, replay and exit buttons and hides
 * every result face. SetInfo then fills the injured and dead counts and the lineup name from
 * GamePlayer.Instance.other. It also shows the one face that matches winDegree.
 */
using UnityEngine;

/// <summary>
/// 战斗结果界面
/// </summary>
public class UIForFightRes_Group : CLUIGroup {

	//初始化加载
	protected override string resources()
	{
		string str = string.Empty ;
		return str;
	}
	
	protected override string sprites()
	{                   
		// Item names the result-face item. Its sprite names are the ones SetInfo passes to
		// ShowSprite.
		string str =  @"
		guanbi,				guanbi,					Button;
		huifang,			huifang,				Button;
		tuichu,				tuichu,					Button;
		shangbing_Label,	shangbing_Label,		Label;
		siwang_Label,		siwang_Label,			Label;
		Res_Label,			Res_Label,				Label;
		Item,				Item,					Item;
		";
		return str;
	}

	public override void Initialize()
	{
		base.Initialize();
		InitButton();
		InitItem();
	}

	//初始化按钮
	void InitButton()
	{
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

		GetSprite<UIButton>("huifang").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("huifang").methodToInvoke = "OnHuiFang";

		GetSprite<UIButton>("tuichu").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("tuichu").methodToInvoke = "OnTuiChu";
	}

	//初始化显示结果的
	void InitItem()
	{
		GetSprite<CLUIItem>("Item").Initialize();
		// All faces start hidden, so at most the one SetInfo picks is visible.
		GetSprite<CLUIItem>("Item").HideAllSprite();
	}

	//关闭界面
	void OnGuanBi()
	{
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");

		// Unity destroys at the end of the frame, so IsFight is still cleared below. Close and
		// exit behave the same way.
		Destroy(gameObject);
		GamePlayer.Instance.other.IsFight = false;
	}

	//退出战斗
	void OnTuiChu()
	{
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");

		Destroy(gameObject);
		GamePlayer.Instance.other.IsFight = false;
	}

	//回放战斗过程
	void OnHuiFang()
	{
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");

		// Replay keeps this screen open.
		EncounterContral.Playback();
	}

	/// <summary>
	/// 设置要显示的信息
	/// </summary>
	public void SetInfo()
	{
		GetSprite<CLUILabel>("shangbing_Label").Text = "伤兵：" + GamePlayer.Instance.other.injuredSol.ToString();
		GetSprite<CLUILabel>("siwang_Label").Text = "死亡：" + GamePlayer.Instance.other.deadSol.ToString();
		GetSprite<CLUILabel>("Res_Label").Text = GamePlayer.Instance.other.lineupName;

		// Values 1 to 3 are wins of rising degree, and -1 to -3 are losses of rising degree. Any
		// other value, such as 0, leaves every face hidden.
		switch( GamePlayer.Instance.other.winDegree )
		{
		    case 1:
			    GetSprite<CLUIItem>("Item").ShowSprite("xiaosheng", true );
			    break;  

			case 2:
				GetSprite<CLUIItem>("Item").ShowSprite("shengli", true );
				break;

			case 3:
				GetSprite<CLUIItem>("Item").ShowSprite("wansheng", true );
				break;

			case -1:
				GetSprite<CLUIItem>("Item").ShowSprite("xibai", true );
				break;

			case -2:
			GetSprite<CLUIItem>("Item").ShowSprite("shibai", true );
			break;

			case -3:
				GetSprite<CLUIItem>("Item").ShowSprite("canbai", true );
				break;
		}
	}
}
