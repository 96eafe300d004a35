/*
 * A detail panel for one piece of equipment shows its level, level requirement, wearer, attribute,
 * power and strengthen cost. Its buttons strengthen the equipment or open the merge and quality
 * panels. SetZhuangBeiXinXi stores the equipment and sends EquipClick. Each reply arrives in a
 * RecvGeneralView_ method, which either redraws through SetXinXi or, for MergeClick and
 * QualityClick, loads and fills a child panel. Those child panels read and write _changedequip and
 * call back into SetMainLabel and UpdateZhuangBei. uiParent must be a
 * KeXuanZhuangBeiGroupForWuJiangXinXi, and the third ancestor must be a
 * UIZhuangbeiGroupForWuJiangXinXi.
 */
using UnityEngine;

public class UIForZhuangBeiQiangHua : CLUIPanel 
{
	/// <summary>
	/// Shared with the child panels, which read its equipId and write its name, picture and
	/// quality.
	/// </summary>
	public GeneralView.OneEquip _changedequip;
	/// <summary>
	/// Compared with _changedequip.equipId in UpdateZhuangBei to pick which view to refresh.
	/// </summary>
	public int geneEquipID;
	protected override string sprites()
    {
        return @"
		guanbi,		guanbi,				Button;
		tupian,		ZhuangBeiTuPian,	Button;
		ming,		ZhuangBeiMing,		Label;
		dengji,		DengJi,				Label;
		xuqiu,		XuQiuDengJi,		Label;
		wujiang,	WuJiang,			Label;
		shuxing,	ShuXing,			Label;
		zhanli,		ZhanLi,				Label;
		xiaohao,	XiaoHao,			Label;
		qianghua,	qianghua,			Button;
		hecheng,	hecheng,			Button;
		chongzhu,	chongzhu,			Button;
		";
    }

    protected override string resources()
    {
        return @"
		hechengUI,	UIPrefabs/UIForWuJiangXinXi/UIZhuangBei/UIForZhuangBeiHeCheng,	Panel;
		chongzhuUI,	UIPrefabs/UIForWuJiangXinXi/UIZhuangBei/UIForZhuangBeiChongZhu,	Panel;
		";
    }
	public override void Initialize()
	{
		base.Initialize ();
		InitButton();
	}
	void InitButton()
	{
		this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		this.GetSprite<UIButton>("qianghua").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("qianghua").methodToInvoke = "OnQiangHua";
		this.GetSprite<UIButton>("hecheng").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("hecheng").methodToInvoke = "OnHeCheng";
		this.GetSprite<UIButton>("chongzhu").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("chongzhu").methodToInvoke = "OnChongZhu";
	}
	/// <summary>
	/// Must run before any button is used, since every request reads _changedequip.equipId.
	/// </summary>
	public void SetZhuangBeiXinXi(GeneralView.OneEquip equip,int _geneEquipID)
	{
		_changedequip = equip;
		geneEquipID = _geneEquipID;
		gamelogic.SendMsg(new GeneralView.EquipClick(this,_changedequip.equipId));
	}
	public void RecvGeneralView_EquipClick(GeneralView.EquipClick netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{
			SetXinXi(netAnalysis.equipName,netAnalysis.equipPic,netAnalysis.level,netAnalysis.limit,netAnalysis.needLevel,netAnalysis.generalName,
				netAnalysis.effectValue,netAnalysis.power,netAnalysis.nextPower,netAnalysis.needCoin,netAnalysis.isMaxLevel);
		}
		else 
		{
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}
	public void RecvGeneralView_StrongClick(GeneralView.StrongClick netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{
			SetXinXi(netAnalysis.equipName,netAnalysis.equipPic,netAnalysis.level,netAnalysis.limit,netAnalysis.needLevel,netAnalysis.generalName,
				netAnalysis.effectValue,netAnalysis.power,netAnalysis.nextPower,netAnalysis.needCoin,netAnalysis.isMaxLevel);
			// The new level goes into _changedequip before SetWuPinKa, so the parent's card is
			// redrawn with it.
			_changedequip.equipLevel = netAnalysis.level;
			((KeXuanZhuangBeiGroupForWuJiangXinXi)uiParent).SetWuPinKa(_changedequip,geneEquipID);
			SetMainLabel();
			GMLog.CreatGMLog("强化成功！",CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
		else 
		{
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}
	public void RecvGeneralView_MergeClick(GeneralView.MergeClick netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{
			// Child panels open only when the reply's flag is 1.
			Load("hechengUI");
			this.GetSprite<UIForZhuangBeiHeCheng>("hechengUI").Initialize();
			this.GetSprite<UIForZhuangBeiHeCheng>("hechengUI").SetHeCheng(netAnalysis);
		}
		else 
		{
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}
	public void RecvGeneralView_QualityClick(GeneralView.QualityClick netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{
			Load("chongzhuUI");
			this.GetSprite<UIForZhuangBeiChongZhu>("chongzhuUI").Initialize();
			this.GetSprite<UIForZhuangBeiChongZhu>("chongzhuUI").SetChongZhu(netAnalysis);
		}
		else 
		{
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}
	void SetXinXi(string equipName,string equipPic,int level,int limit,int needLevel,string generalName,float effectValue,int power,int nextPower,int needCoin,int isMaxLevel)
	{
		this.GetSprite<SpriteText>("ming").Text = equipName;
		GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("tupian"),equipPic);
		this.GetSprite<SpriteText>("dengji").Text = "强化等级："+level.ToString()+"/"+limit.ToString();
		this.GetSprite<SpriteText>("xuqiu").Text = "需求等级："+needLevel.ToString();
		this.GetSprite<SpriteText>("wujiang").Text = "装备武将："+generalName;
		// The prefix comes from the third ancestor's shuxingname; effectValue goes through float
		// ToString, so 12.5 shows as 12.5 and 12.0 as 12.
		this.GetSprite<SpriteText>("shuxing").Text = ((UIZhuangbeiGroupForWuJiangXinXi)uiParent.uiParent.uiParent).shuxingname+effectValue.ToString();
		// At max level only the current power shows, the strengthen button is hidden and the merge
		// button is shown. Otherwise power reads as current->next, such as 100->120 for power 100
		// and nextPower 120, with the two buttons swapped. The quality button is never touched
		// here.
		if(isMaxLevel == 1)
		{
			this.GetSprite<SpriteText>("zhanli").Text = "战斗力："+power.ToString();
			this.GetSprite<SpriteText>("xiaohao").Text = "已强化至最高等级";
			this.GetSprite<UIButton>("qianghua").transform.localScale = Vector3.zero;
			this.GetSprite<UIButton>("hecheng").transform.localScale = Vector3.one;
		}
		else 
		{
			this.GetSprite<SpriteText>("zhanli").Text = "战斗力："+power.ToString()+"->"+nextPower.ToString();
			this.GetSprite<SpriteText>("xiaohao").Text = "强化消耗铜币："+needCoin.ToString();
			this.GetSprite<UIButton>("qianghua").transform.localScale = Vector3.one;
			this.GetSprite<UIButton>("hecheng").transform.localScale = Vector3.zero;
		}
	}
	public void UpdateZhuangBei()
	{
		// When the edited equipment matches geneEquipID, the whole group re-sends its request;
		// otherwise only its card is redrawn from _changedequip. EquipClick is then sent again so
		// this panel shows fresh data.
		if(_changedequip.equipId == geneEquipID)
		{
			((UIZhuangbeiGroupForWuJiangXinXi)uiParent.uiParent.uiParent).ReSendMsg();
		}
		else 
		{
			((KeXuanZhuangBeiGroupForWuJiangXinXi)uiParent).SetWuPinKa(_changedequip,geneEquipID);
		}
		gamelogic.SendMsg(new GeneralView.EquipClick(this,_changedequip.equipId));
	}
	/// <summary>
	/// Does nothing when no active object tagged UIMain exists or when that object lacks
	/// UIMainForMyCountry.
	/// </summary>
	public void SetMainLabel()
	{
		GameObject o = GameObject.FindWithTag("UIMain");
		if(o != null)
		{
			UIMainForMyCountry ui = o.GetComponent<UIMainForMyCountry>();
			if(ui != null)
			{
				ui.SetLabel();
			}
		}
	}
	void OnGuanBi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		Destroy(gameObject);
	}
	void OnQiangHua()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		gamelogic.SendMsg(new GeneralView.StrongClick(this,_changedequip.equipId));
	}
	void OnHeCheng()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		gamelogic.SendMsg(new GeneralView.MergeClick(this,_changedequip.equipId));
	}
	void OnChongZhu()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		gamelogic.SendMsg(new GeneralView.QualityClick(this,_changedequip.equipId));
	}
}
