/*
 * Shows an equipment's quality change as a before and after pair, with its coin, gold and luck
 * figures, and sends the request to perform it. UIForZhuangBeiQiangHua loads this panel and fills
 * it through SetChongZhu from a QualityClick reply. OnChongZhu sends QualityUp for the parent's
 * _changedequip.equipId, and RecvGeneralView_QualityUp applies a QualityUp result. That handler
 * writes into GamePlayer's users and into the parent's _changedequip, so uiParent must be a
 * UIForZhuangBeiQiangHua.
 */
using UnityEngine;

public class UIForZhuangBeiChongZhu : CLUIPanel 
{
	/// <summary>
	/// Each row names a key later passed to GetSprite, a child path under this panel and the widget
	/// kind.
	/// </summary>
	protected override string sprites()
    {
        return @"
		guanbi,		guanbi,							Button;
		chongzhu,	chongzhu,						Button;
		curTu,		ChongZhuQian/ZhuangBeiTuPian,	Button;
		curMing,	ChongZhuQian/ZhuangBeiMing,		Label;
		curZhanLi,	ChongZhuQian/ZhanLi,			Label;
		nextTu,		ChongZhuHou/ZhuangBeiTuPian,	Button;
		nextMing,	ChongZhuHou/ZhuangBeiMing,		Label;
		nextZhanLi,	ChongZhuHou/ZhanLi,				Label;
		tongbi,		XiaoHao/TongBi,					Label;
		yuanbao,	XiaoHao/YuanBao,				Label;
		xingyun,	XingYun,						Label;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }
	public override void Initialize()
	{
		needAddBottom = false;
		base.Initialize ();
		// Buttons call their handler by the method name stored in methodToInvoke, so OnGuanBi and
		// OnChongZhu must keep these exact names.
		this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		this.GetSprite<UIButton>("chongzhu").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("chongzhu").methodToInvoke = "OnChongZhu";
	}
	public void SetChongZhu(GeneralView.QualityClick netAnalysis)
	{
		SetUI(netAnalysis.curName,netAnalysis.curPic,netAnalysis.curPower,netAnalysis.quality,
			netAnalysis.nextName,netAnalysis.nextPic,netAnalysis.nextPower,netAnalysis.nextquality,
			netAnalysis.needCoin,netAnalysis.needGold,netAnalysis.RP);
	}
	public void RecvGeneralView_QualityUp(GeneralView.QualityUp netAnalysis)
	{
		// Any flag other than 1 only shows the reply's reason text and changes nothing.
		if(netAnalysis.flag == 1)
		{
			// Balances are written before SetMainLabel refreshes the main screen.
			GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
			GamePlayer.Instance.users.coin_num = netAnalysis.coinGold;
			UIForZhuangBeiQiangHua qianghua = (UIForZhuangBeiQiangHua)uiParent;
			qianghua.SetMainLabel();
			// The reply carries the next step's figures, so the panel stays open and ready for
			// another attempt.
			SetUI(netAnalysis.curName,netAnalysis.curPic,netAnalysis.curPower,netAnalysis.quality,
				netAnalysis.nextName,netAnalysis.nextPic,netAnalysis.nextPower,netAnalysis.nextquality,
				netAnalysis.needCoin,netAnalysis.needGold,netAnalysis.RP);
			// At full quality the button is hidden by scaling it to zero, and nothing in this
			// panel scales it back.
			if(netAnalysis.fullQuality == 1)
			{
				this.GetSprite<UIButton>("chongzhu").transform.localScale = Vector3.zero;
			}
			// Only a success changes the equipment: its name, picture and quality go into the
			// shared _changedequip before UpdateZhuangBei refreshes the owning views. A failure
			// still keeps the new balances and costs set above.
			if(netAnalysis.success == 1)
			{
				qianghua._changedequip.equipName = netAnalysis.curName;
				qianghua._changedequip.equipPic = netAnalysis.curPic;
				qianghua._changedequip.genQuality = netAnalysis.quality;
				qianghua.UpdateZhuangBei();
				GMLog.CreatGMLog("重铸成功！",CLUILabel.Enum_NormalColor.Huang,0.2f);
			}
			else 
			{
				GMLog.CreatGMLog("重铸失败！",CLUILabel.Enum_NormalColor.Huang,0.2f);
			}
		}
		else 
		{
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}
	void SetUI(string curName,string curPic,int curPower,int quality,string nextName,string nextPic,int nextPower,int nextquality,int needCoin,int needGold,int RP)
	{
		this.GetSprite<SpriteText>("curMing").Text = curName;
		this.GetSprite<CLUILabel>("curMing").NormalColor = UIForHeChengChengGong.Zhuangbeiming_ChangeColor(quality);
		this.GetSprite<SpriteText>("curZhanLi").Text = "战斗力："+curPower.ToString();
		GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("curTu"),curPic);
		this.GetSprite<SpriteText>("nextMing").Text = nextName;
		this.GetSprite<CLUILabel>("nextMing").NormalColor = UIForHeChengChengGong.Zhuangbeiming_ChangeColor(nextquality);
		this.GetSprite<SpriteText>("nextZhanLi").Text = "战斗力："+nextPower.ToString();
		GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("nextTu"),nextPic);
		this.GetSprite<SpriteText>("tongbi").Text = "消耗铜币："+needCoin.ToString();
		this.GetSprite<SpriteText>("yuanbao").Text = "消耗元宝："+needGold.ToString();
		this.GetSprite<SpriteText>("xingyun").Text = "幸运值："+RP.ToString();
	}
	void OnGuanBi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		Destroy(gameObject);
	}
	void OnChongZhu()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		gamelogic.SendMsg(new GeneralView.QualityUp(this,((UIForZhuangBeiQiangHua)uiParent)._changedequip.equipId));
	}
}
