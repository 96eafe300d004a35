/*
 * Shows a result panel from a ChuZheng.OneJieSuan held in data, which must be set before
 * Initialize. Initialize fills six title/value label pairs, an optional gold line and one of two
 * exit buttons chosen by jieguo, and shows a level-up tip when levelup is set. OnChouJiang sends a
 * JYChouJiang_Ask with GamePlayer.Instance.nowHeroInst. RecvJYChouJiang_Ask takes that message
 * type, loads a UIForJingYingChouJiang under uiParent, gives it the message, initializes it and
 * destroys this panel. OnHuiFang sets GamePlayer.Instance.jingyingbenFight before it starts the
 * playback.
 */
using UnityEngine;
using ChuZheng;
public class UIForJingYingJieSuan : CLUIPanel {
	public ChuZheng.OneJieSuan data;
	protected override string resources() {
		return @"
		";
	}
	protected override string sprites() {
		return @"
		biaoti,		biaoti,		Button;
		choujiang,			choujiang,			Button;
		di_2,	di_2,	Button;
		huifang,	huifang,	Button;
		Label_1,	Label_1,	Label;
		Label_2,	Label_2,	Label;
		Label_3,	Label_3,	Label;
		Label_4,	Label_4,	Label;
		Label_5,	Label_5,	Label;
		Label_6,	Label_6,	Label;
		Label_7,	Label_7,	Label;
		Label_8,	Label_8,	Label;
		Label_9,	Label_9,	Label;
		Title_1,	Title_1,	Label;
		Title_2,	Title_2,	Label;
		Title_3,	Title_3,	Label;
		Title_4,	Title_4,	Label;
		Title_5,	Title_5,	Label;
		Title_6,	Title_6,	Label;
		Title_7,	Title_7,	Label;
		Title_8,	Title_8,	Label;
		tuichu,		tuichu,		Button;
		";
	}
	public override void Initialize ()
	{
		needAddBottom = false;
		base.Initialize ();
		InitLabel ();
		InitButton ();
		if (data.levelup) {
			GMLog.Instance.CreatShengJiTiShi ();
		}
	}
	private void InitLabel() {
		// Only labels 1–4 are given colours: 1–2 (userExp, deadSol) are Green and 3–4 (injureSol,
		// work) are Hong.
		GetSprite<CLUILabel> ("Label_1").NormalColor=CLUILabel.Enum_NormalColor.Green;
		GetSprite<CLUILabel> ("Label_2").NormalColor=CLUILabel.Enum_NormalColor.Green;
		GetSprite<CLUILabel> ("Label_3").NormalColor=CLUILabel.Enum_NormalColor.Hong;
		GetSprite<CLUILabel> ("Label_4").NormalColor=CLUILabel.Enum_NormalColor.Hong;
		GetSprite<SpriteText> ("Title_1").Text = "主公经验：";
		GetSprite<SpriteText> ("Title_2").Text = "死亡兵力：";
		GetSprite<SpriteText> ("Title_3").Text = "受伤兵力：";
		GetSprite<SpriteText> ("Title_4").Text = "获得战功：";
		GetSprite<SpriteText> ("Title_5").Text = "胜负结果：";
		GetSprite<SpriteText> ("Title_6").Text = "获得铜币：";
		GetSprite<SpriteText> ("Label_1").Text = data.userExp.ToString ();
		GetSprite<SpriteText> ("Label_2").Text = data.deadSol.ToString ();
		GetSprite<SpriteText> ("Label_3").Text = data.injureSol.ToString ();
		GetSprite<SpriteText> ("Label_4").Text = data.work.ToString ();
		// The win/loss text puts ownWin and eneWin around fixed characters; for example, 3 and 1
		// give "3胜1负".
		GetSprite<SpriteText> ("Label_5").Text = data.ownWin.ToString ()+"胜"+data.eneWin.ToString()+"负";
		GetSprite<SpriteText> ("Label_6").Text = data.coin.ToString ();
		// A positive gold both shows the fixed text and overwrites the shared gold_num with
		// data.curGold. With gold 0 or less, neither happens.
		if (data.gold>0) {
			GetSprite<SpriteText>("Label_9").Text="主公人品爆发，意外获得10元宝";
			GamePlayer.Instance.users.gold_num=data.curGold;
		}
		// Exactly one of choujiang and tuichu stays visible; a jieguo of 0 or less shows tuichu.
		if (data.jieguo>0) {
			GetSprite<UIButton> ("choujiang").transform.localScale = Vector3.one;
			GetSprite<UIButton> ("tuichu").transform.localScale=Vector3.zero;
		}else{
			GetSprite<UIButton>("choujiang").transform.localScale=Vector3.zero;
			GetSprite<UIButton> ("tuichu").transform.localScale = Vector3.one;
		}
	}
	private void InitButton() {
		// This repeats the jieguo test from InitLabel, so only the visible button gets a handler.
		if (data.jieguo > 0) {
			GetSprite<UIButton> ("choujiang").scriptWithMethodToInvoke = this;
			GetSprite<UIButton> ("choujiang").methodToInvoke = "OnChouJiang";
		}else{
			GetSprite<UIButton> ("tuichu").scriptWithMethodToInvoke = this;
			GetSprite<UIButton> ("tuichu").methodToInvoke = "OnTuiChu";
		}
		GetSprite<UIButton> ("huifang").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("huifang").methodToInvoke = "OnHuiFang";
		// The texture path is "Pic/" followed by jieguo; for example, jieguo 1 loads Pic/1.
		GetSprite<UIButton> ("biaoti").SetTexture((Texture2D)Resources.Load ("Pic/" + data.jieguo, typeof(Texture2D)));
	}
	public void OnTuiChu() {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		Destroy (this.gameObject);
	}
	public void OnHuiFang() {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		// The flag is set before Playback is called, so it is already true during that call.
		GamePlayer.Instance.jingyingbenFight = true;
		EncounterContral.Playback ();
	}
	public void OnChouJiang() {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		// The request takes its id from GamePlayer's nowHeroInst rather than from data.
		gamelogic.SendMsg (new JYChouJiang_Ask (this,GamePlayer.Instance.nowHeroInst));
	}
	public void RecvJYChouJiang_Ask(JYChouJiang_Ask netAnalysis) {
		// The new panel is loaded, given the reply and initialized through uiParent before this
		// panel's GameObject is destroyed.
		uiParent.Load<UIForJingYingChouJiang> ("UIForChouJiang");
		uiParent.GetSprite<UIForJingYingChouJiang> ("UIForChouJiang").data = netAnalysis;
		uiParent.GetSprite<UIForJingYingChouJiang> ("UIForChouJiang").Initialize ();
		Destroy (this.gameObject);
	}
}
