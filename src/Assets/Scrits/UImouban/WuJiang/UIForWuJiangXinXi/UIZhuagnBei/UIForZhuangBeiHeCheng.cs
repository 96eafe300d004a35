/*
 * Shows an equipment merge as a before and after pair, with the items it consumes, and offers two
 * ways to perform it. On the plain path, the button sends MergeUp and RecvGeneralView_MergeUp
 * opens a success group. On the gold path, the button first sends MergeUpGoldNeed; its reply opens
 * a confirm dialog, and only that dialog's confirm button sends MergeUpGold.
 * UIForZhuangBeiQiangHua loads this panel and fills it through SetHeCheng. Every request takes the
 * parent's _changedequip.equipId, so uiParent must be that panel.
 */
using UnityEngine;

public class UIForZhuangBeiHeCheng : CLUIPanel 
{
	protected override string sprites()
    {
        return @"
		guanbi,			guanbi,							Button;
		hecheng,		hecheng,						Button;
		yuanbaohecheng,	yuanbaohecheng,					Button;
		curTu,			HeChengQian/ZhuangBeiTuPian,	Button;
		curMing,		HeChengQian/ZhuangBeiMing,		Label;
		curMiaoShu,		HeChengQian/MiaoShu,			Label;
		curZhanLi,		HeChengQian/ZhanLi,				Label;
		nextTu,			HeChengHou/ZhuangBeiTuPian,		Button;
		nextMing,		HeChengHou/ZhuangBeiMing,		Label;
		nextMiaoShu,	HeChengHou/MiaoShu,				Label;
		nextZhanLi,		HeChengHou/ZhanLi,				Label;
		List,			List,							List;
		";
    }

    protected override string resources()
    {
        // Keys here are the names later given to Load and GetSprite: chenggong for the success
        // group and confirm for the dialog.
        return @"
		chenggong,	UIPrefabs/UIForWuJiangXinXi/UIZhuangBei/UIForHeChengChengGong,	Group;
		confirm,	UIPrefabs/UIForConfirm,	Panel;
		";
    }
	public override void Initialize()
	{
		needAddBottom = false;
		base.Initialize ();
		InitButton();
		// The list gets this panel as its parent before its own Initialize runs.
		this.GetSprite<ListForZhuangBeiHeCheng>("List").SetParent(this);
		this.GetSprite<ListForZhuangBeiHeCheng>("List").Initialize();
	}
	void InitButton()
	{
		this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		this.GetSprite<UIButton>("hecheng").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("hecheng").methodToInvoke = "OnHeCheng";
		this.GetSprite<UIButton>("yuanbaohecheng").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("yuanbaohecheng").methodToInvoke = "OnYuanBaoHeCheng";
	}
	public void SetHeCheng(GeneralView.MergeClick netAnalysis)
	{
		this.GetSprite<SpriteText>("curMing").Text = netAnalysis.curEquipName;
		this.GetSprite<CLUILabel>("curMing").NormalColor = UIForHeChengChengGong.Zhuangbeiming_ChangeColor(netAnalysis.curEquipQuality);
		this.GetSprite<SpriteText>("curMiaoShu").Text = netAnalysis.curEquipDescr;
		this.GetSprite<SpriteText>("curZhanLi").Text = "战斗力："+netAnalysis.curEquipPower.ToString();
		GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("curTu"),netAnalysis.curEquipPic);
		this.GetSprite<SpriteText>("nextMing").Text = netAnalysis.nextEquipName;
		this.GetSprite<CLUILabel>("nextMing").NormalColor = UIForHeChengChengGong.Zhuangbeiming_ChangeColor(netAnalysis.nextEquipQuality);
		this.GetSprite<SpriteText>("nextMiaoShu").Text = netAnalysis.nextEquipDescr;
		this.GetSprite<SpriteText>("nextZhanLi").Text = "战斗力："+netAnalysis.nextEquipPower.ToString();
		GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("nextTu"),netAnalysis.nextEquipPic);
		this.GetSprite<ListForZhuangBeiHeCheng>("List").SetList(netAnalysis.needItemList);
		// Only status 1 enables the plain merge button; any other value disables it, while the
		// gold merge button stays usable.
		this.GetSprite<UIButton>("hecheng").SetControlState(netAnalysis.status == 1 ? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);
	}
	public void RecvGeneralView_MergeUp(GeneralView.MergeUp netAnalysis)
	{
		// On flag 1 the main labels refresh and the new quality goes into the shared _changedequip
		// before the success group opens; otherwise only the reason is shown.
		if(netAnalysis.flag == 1)
		{
			((UIForZhuangBeiQiangHua)uiParent).SetMainLabel();
			((UIForZhuangBeiQiangHua)uiParent)._changedequip.genQuality = netAnalysis.newQuality;
			// The group is loaded by its key, then initialised before SetUI and SetQua fill it.
			Load("chenggong");
			this.GetSprite<UIForHeChengChengGong>("chenggong").Initialize();
			this.GetSprite<UIForHeChengChengGong>("chenggong").SetUI(netAnalysis);
			this.GetSprite<UIForHeChengChengGong>("chenggong").SetQua(netAnalysis.newQuality);
		}
		else 
		{
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}
	/// <summary>
	/// This reply only prices the gold merge; nothing is spent until the dialog's confirm button
	/// runs OnQueDingYuanBao.
	/// </summary>
	public void RecvGeneralView_MergeUpGoldNeed(GeneralView.MergeUpGoldNeed netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{
			((UIForZhuangBeiQiangHua)uiParent).SetMainLabel();
			Load<UIForConfirm>("confirm");
			this.GetSprite<UIForConfirm>("confirm").Initialize();
			// The dialog's queding button is rebound to this panel, and its question quotes the
			// reply's needGold, so 50 gives a question about spending 50 gold.
			this.GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
			this.GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("queding").methodToInvoke = "OnQueDingYuanBao";
			this.GetSprite<UIForConfirm>("confirm").GetSprite<SpriteText>("Label_neirong").Text = "你确定要花费"+netAnalysis.needGold.ToString()+"元宝合成该装备么？";
		}
		else 
		{
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}
	void OnGuanBi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		Destroy(gameObject);
	}
	void OnHeCheng()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		gamelogic.SendMsg(new GeneralView.MergeUp(this,((UIForZhuangBeiQiangHua)uiParent)._changedequip.equipId));
	}
	void OnYuanBaoHeCheng()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		gamelogic.SendMsg(new GeneralView.MergeUpGoldNeed(this,((UIForZhuangBeiQiangHua)uiParent)._changedequip.equipId));
	}
	/// <summary>
	/// Sends the gold merge and closes the dialog at once, without waiting for a reply; this panel
	/// stays open.
	/// </summary>
	void OnQueDingYuanBao()
	{
		gamelogic.SendMsg(new GeneralView.MergeUpGold(this,((UIForZhuangBeiQiangHua)uiParent)._changedequip.equipId));
		Destroy(this.GetSprite<UIForConfirm>("confirm").gameObject);
	}
}
