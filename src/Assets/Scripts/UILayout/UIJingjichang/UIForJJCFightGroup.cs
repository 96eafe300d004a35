/*
 * Shows the arena fight result screen. Initialize wires three buttons, hides every sprite of the
 * Item child and calls SetInfo. SetInfo reads GamePlayer.Instance.lastEncounter.force.final and
 * uses huifangJJCFight to decide between the coin-reward text and the replay texts. It then shows
 * the one result sprite that matches the value. Two of the buttons do the same thing: they clear
 * jingjichangFight, send "OnJingJiChang" to the parent's GameObject and destroy this group. The
 * third button calls EncounterContral.Playback.
 */
using UnityEngine;

public class UIForJJCFightGroup : CLUIGroup
{
		
		protected override string sprites()
		{
			return @"
		guanbi,					guanbi,						Button;
		huifang,				huifang,					Button;
		tuichu,					tuichu,						Button;
		coin_Label,				coin_Label,					Label;
		huifang_label,			huifang_label,				Label;
		huifang_label2,			huifang_label2,				Label;
		Item,					Item,						Item;
		";
		}
		
		protected override string resources()
		{
		return @"
		UIForJingJiChang,		UIPrefabs/UIForJunJiYing/UIForJingJiChang,    Panel;
		";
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
			// Every sprite starts hidden so that SetInfo can turn on a single one.
			GetSprite<CLUIItem>("Item").HideAllSprite();
		}
		
		private void OnGuanBi()
		{
			AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_call_off");
			// The fight flag is cleared before the parent is notified, so the parent's
			// OnJingJiChang handler already sees it as false.
			GamePlayer.Instance.jingjichangFight  = false;
			uiParent.gameObject.SendMessage("OnJingJiChang");
			// The group stays alive for 0.5 seconds before it is destroyed.
			GameObject.Destroy(gameObject,0.5f);
		}
		private void OnTuiChu()
		{
			AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_call_off");
			GamePlayer.Instance.jingjichangFight  = false;
			uiParent.gameObject.SendMessage("OnJingJiChang");
			GameObject.Destroy(gameObject,0.5f);
		}
		
		private void OnHuiFang()
		{
				EncounterContral.Playback();
		}
		
		public void SetInfo()
		{
			// Normal result path. A final value above 0 shows coin_jjc_win, and any other value,
			// including 0, shows coin_jjc_lose.
			if(GamePlayer.Instance.huifangJJCFight == false)
			{
				if(GamePlayer.Instance.lastEncounter.force.final  > 0)
				{
					GetSprite<CLUILabel>("coin_Label").Text = "获得铜钱："+GamePlayer.Instance.coin_jjc_win.ToString();
				}else
				{
					GetSprite<CLUILabel>("coin_Label").Text = "获得铜钱："+GamePlayer.Instance.coin_jjc_lose.ToString();
				}
			}else
			{
				GetSprite<CLUILabel>("coin_Label").transform.localScale = Vector3.zero;	
				// The replay flag is reset here, so the next time this screen opens it shows the
				// normal result unless the flag is set again.
				GamePlayer.Instance.huifangJJCFight = false;
				GetSprite<SpriteText>("huifang_label").Text =  "本场战役已回放结束!";	
				// Values 1 to 3 share one text and -1 to -3 share another. Any other value leaves
				// huifang_label2 unchanged.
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
			// Each value picks one sprite: 1 is xiaosheng, 2 is shengli, 3 is wansheng, -1 is
			// xibai, -2 is shibai and -3 is canbai. Any other value, such as 0, leaves every
			// sprite hidden.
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
