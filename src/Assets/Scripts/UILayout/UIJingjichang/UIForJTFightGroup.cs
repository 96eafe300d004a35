/*
 * Shows the result screen after a fight for which GamePlayer.Instance.juntuanfight is set.
 * Initialize wires three buttons, hides every sprite of the Item child and calls SetInfo. SetInfo
 * reads lastEncounter.force.final together with the player's _jt counters. It writes either four
 * result labels or, for a replay, the replay texts, and then shows one result sprite. The two exit
 * buttons clear juntuanfight, send "OnJuntuan" to the parent's GameObject and destroy this group
 * after 0.5 seconds. The third button calls EncounterContral.Playback.
 */
using UnityEngine;

public class UIForJTFightGroup : CLUIGroup
{

	protected override string sprites()
	{
		return @"
		guanbi,					guanbi,						Button;
		huifang,				huifang,					Button;
		tuichu,					tuichu,						Button;
		jiuhui_label,			jiuhui_label,				Label;
		sunshi_label,			sunshi_label,				Label;
		zhanji_label,			zhanji_label,				Label;
		bingjia_label,			bingjia_label,				Label;
		huifang_label,			huifang_label,				Label;
		huifang_label2,			huifang_label2,				Label;
		Item,					Item,						Item;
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
		InitItem();
		SetInfo();
	}
	
	private void InitButton()
	{
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		GetSprite<UIButton>("huifang").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("huifang").methodToInvoke = "OnHuiFang";
		GetSprite<UIButton>("tuichu").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("tuichu").methodToInvoke = "OnTuiChu";
	}
	
	private void InitItem()
	{
		GetSprite<CLUIItem>("Item").Initialize();
		// Hiding all sprites first means SetInfo's switch leaves exactly one visible, or none when
		// the value is out of range.
		GetSprite<CLUIItem>("Item").HideAllSprite();
	}
	
	private void OnGuanBi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_call_off");
		// The flag is cleared before the parent's OnJuntuan handler runs.
		GamePlayer.Instance.juntuanfight  = false;
		uiParent.gameObject.SendMessage("OnJuntuan");
		GameObject.Destroy(gameObject,0.5f);
	}
	
	private void OnTuiChu()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_call_off");
		GamePlayer.Instance.juntuanfight  = false;
		uiParent.gameObject.SendMessage("OnJuntuan");
		GameObject.Destroy(gameObject,0.5f);
	}
	
	private void OnHuiFang()
	{
			EncounterContral.Playback();
	}
	
	public void SetInfo()
	{
		// Normal result path. A final value above 0 picks the win prefix and any other value picks
		// the loss prefix. Both show the same binglijia_jt amount.
		if(GamePlayer.Instance.huifangJTFight == false)
		{
			if(GamePlayer.Instance.lastEncounter.force.final  > 0)
			{
				GetSprite<CLUILabel>("bingjia_label").Text = "胜利! 获得兵力："+GamePlayer.Instance.binglijia_jt.ToString();
			}else
			{
				GetSprite<CLUILabel>("bingjia_label").Text = "失败! 获得兵力："+GamePlayer.Instance.binglijia_jt.ToString();
			}
			// The record is built as the win count, a character, the loss count and another
			// character. For example, 5 wins and 2 losses give "战绩：5胜2败".
			GetSprite<CLUILabel>("zhanji_label").Text = "战绩："+GamePlayer.Instance.win_jt.ToString()+"胜"+ GamePlayer.Instance.lose_jt.ToString()+"败";
			GetSprite<CLUILabel>("jiuhui_label").Text = "受伤兵力："+GamePlayer.Instance.shangbing_jt.ToString();
			GetSprite<CLUILabel>("sunshi_label").Text = "死亡兵力："+GamePlayer.Instance.siwang_jt.ToString();
		}else
		{
			// In a replay all four result labels are hidden by scaling them to zero rather than by
			// clearing their text.
			GetSprite<CLUILabel>("bingjia_label").transform.localScale = Vector3.zero;
			GetSprite<CLUILabel>("zhanji_label").transform.localScale = Vector3.zero;
			GetSprite<CLUILabel>("jiuhui_label").transform.localScale = Vector3.zero;
			GetSprite<CLUILabel>("sunshi_label").transform.localScale = Vector3.zero;
			// The replay flag is reset so that a later showing goes back to the normal result path
			// unless the flag is set again.
			GamePlayer.Instance.huifangJTFight =false;
			GetSprite<SpriteText>("huifang_label").Text =  "本场战役已回放结束!";	
			// Values 1 to 3 share one text and -1 to -3 share another. Any other value leaves
			// huifang_label2 as it was.
			switch(GamePlayer.Instance.lastEncounter.force.final)
			{
			case 1: GetSprite<SpriteText>("huifang_label2").Text = "超给力呦,主公.在你面前神马都是浮云";break;
			case 2:	GetSprite<SpriteText>("huifang_label2").Text = "超给力呦,主公.在你面前神马都是浮云";break;
			case 3:	GetSprite<SpriteText>("huifang_label2").Text = "超给力呦,主公.在你面前神马都是浮云";break;
			case -1: GetSprite<SpriteText>("huifang_label2").Text = "失败也不要气馁,找到原因就能胜利!";break;
			case -2:	GetSprite<SpriteText>("huifang_label2").Text = "失败也不要气馁,找到原因就能胜利!";break;
			case -3:	GetSprite<SpriteText>("huifang_label2").Text = "失败也不要气馁,找到原因就能胜利!";break;
			
			}
		}

		// This runs on both paths. The value 1 maps to xiaosheng, 2 to shengli, 3 to wansheng, -1
		// to xibai, -2 to shibai and -3 to canbai.
		switch(GamePlayer.Instance.lastEncounter.force.final)
		{
		case 1:
			GetSprite<CLUIItem>("Item").ShowSprite("xiaosheng",true);
			break;
		case 2:
			GetSprite<CLUIItem>("Item").ShowSprite("shengli",true);
			break;
		case 3:
			GetSprite<CLUIItem>("Item").ShowSprite("wansheng",true);
			break;
		case -1:
			GetSprite<CLUIItem>("Item").ShowSprite("xibai",true);
			break;
		case -2:
			GetSprite<CLUIItem>("Item").ShowSprite("shibai",true);
			break;
		case -3:
			GetSprite<CLUIItem>("Item").ShowSprite("canbai",true);
			break;
		}
	}
}
