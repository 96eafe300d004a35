/*
 * Info panel for one owned general. Its tab buttons switch the Item child between lineup, skill
 * and equipment views for the general's id, and it also runs a dismiss flow. A caller first runs
 * Initialize, then one of the SendInitMsg overloads; these set general, and wujiangGroup when a
 * group is given, then open the lineup view. Every tab handler reads general.id, so they all need
 * that call first. Dismissal goes through OnJieGu, which opens a confirm dialog, then
 * OnQueDingJieGu, which sends DeleteGeneral, then RecvDeleteGeneral, which updates the parent's
 * list and count label.
 */
using UnityEngine;

public class UIForWuJiangXinXi : CLUIPanel1 
{
	protected override string sprites()
    {
        return @"
		guanbi,		guanbi,		Button;
		jiegu,		jiegu,		Button;
		buzhen,		buzhen,		Button;
		daoju,		daoju,		Button;
		jineng,		jineng,		Button;
		zhuangbei,	zhuangbei,	Button;
		Item,		Item,		Item;
		WuJiangKa,	WuJiangKa,	Group;
		chuzheng,	chuzheng,	Button;
		";
    }

    protected override string resources()
    {
        // liezhuan is not loaded here; WuJiangKaForWuJiangXinXi loads it through its uiParent, and
        // Initialize sets that uiParent to this panel.
        return @"
		UIForConfirm,	UIPrefabs/UIForConfirm,	Panel;
		liezhuan,	UIPrefabs/UIForWuJiangXinXi/UIForWuJiangLieZhuan,	Panel;
		";
    }

	/// <summary>
	/// Stays null when the panel is opened by id alone.
	/// </summary>
	public WuJiangGroupForWuJiang wujiangGroup;
	public GeneralView.OneGeneral general;
	public override void Initialize()
	{
		base.Initialize ();
		InitButton();
		InitItem();
		this.GetSprite<WuJiangKaForWuJiangXinXi>("WuJiangKa").SetParent(this);
		this.GetSprite<WuJiangKaForWuJiangXinXi>("WuJiangKa").Initialize();
	}
	//初始化按钮
	void InitButton()
	{
		this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		
		this.GetSprite<UIButton>("jiegu").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("jiegu").methodToInvoke = "OnJieGu";
		
		this.GetSprite<UIButton>("buzhen").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("buzhen").methodToInvoke = "OnBuZhen";
		
		this.GetSprite<UIButton>("daoju").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("daoju").methodToInvoke = "OnDaoJu";

		this.GetSprite<UIButton>("jineng").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("jineng").methodToInvoke = "OnJiNeng";
		
		this.GetSprite<UIButton>("zhuangbei").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("zhuangbei").methodToInvoke = "OnZhuangBei";
	}
	void InitItem()
	{
		this.GetSprite<CLUIItem>("Item").SetParent(this);
		this.GetSprite<CLUIItem>("Item").Initialize();
	}
	public void SendInitMsg(int _id)
	{
		wujiangGroup = null;
		// Only id is set on this new OneGeneral, and id is all the tab handlers read.
		general = new GeneralView.OneGeneral();
		general.id = _id;
		OnBuZhen();
	}

	public void SendInitMsg(WuJiangGroupForWuJiang _group)
	{
		wujiangGroup = _group;
		general = _group.general;
		OnBuZhen();
	}
	//关闭
	void OnGuanBi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		PClose();
	}
	//解雇
	void OnJieGu()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		Load<UIForConfirm>("UIForConfirm");
		this.GetSprite<UIForConfirm>("UIForConfirm").Initialize();
		this.GetSprite<UIForConfirm>("UIForConfirm").transform.position = this.GetSprite<UIForConfirm>("UIForConfirm").transform.position+new Vector3(0,0,-10);
		// The count comes from the parent panel's List child, so the parent must hold a
		// ListForWuJiang under that key. With 2 or more generals, the confirm button calls
		// OnQueDingJieGu here. With 1, it is pointed at the dialog's own OnGuanBi and only closes
		// the dialog.
		if(uiParent.GetSprite<ListForWuJiang>("List").generalsCount >1)
		{
			// 至少剩下一个武将
			this.GetSprite<UIForConfirm>("UIForConfirm").GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
			this.GetSprite<UIForConfirm>("UIForConfirm").GetSprite<UIButton>("queding").methodToInvoke = "OnQueDingJieGu";
			this.GetSprite<UIForConfirm>("UIForConfirm").GetSprite<SpriteText>("Label_neirong").Text = "你确定要解雇该武将？";
		}
		else 
		{
			// 如果停剩下的武将少于一个，为了逻辑严谨性，不可以解雇武将
			this.GetSprite<UIForConfirm>("UIForConfirm").GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this.GetSprite<UIForConfirm>("UIForConfirm");
			this.GetSprite<UIForConfirm>("UIForConfirm").GetSprite<UIButton>("queding").methodToInvoke = "OnGuanBi";
			this.GetSprite<UIForConfirm>("UIForConfirm").GetSprite<SpriteText>("Label_neirong").Text = "提示武将数量不能小于1，无法解雇。";
		}
	}
	//布阵
	void OnBuZhen()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		this.GetSprite<ItemForWuJiangXinXi>("Item").SetBuZhen(general.id);
	}
	//道具
	void OnDaoJu()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
	}
	//技能
	void OnJiNeng()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		this.GetSprite<ItemForWuJiangXinXi>("Item").SetJiNeng(general.id);
	}
	//装备
	void OnZhuangBei()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		this.GetSprite<ItemForWuJiangXinXi>("Item").SetZhuangBei(general.id);
	}
	//显示解雇按钮
	public void ShowJieGu()
	{
		this.GetSprite<UIButton>("jiegu").transform.localScale = Vector3.one;
	}
	public void ShowChuZheng()
	{
		this.GetSprite<UIButton>("jiegu").transform.localScale = Vector3.zero;
	}
	//解雇
	public void RecvDeleteGeneral(GeneralView.DeleteGeneral netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{
			// On success the reply carries the remaining generals and the new counts; for example,
			// curGeneralNum 4 and maxGeneralNum 10 show 4/10 after the label prefix.
			uiParent.GetSprite<ListForWuJiang>("List").SetList(netAnalysis.general);
			uiParent.GetSprite<SpriteText>("shuliang_wujiang").Text = "武将数量："+netAnalysis.curGeneralNum.ToString()+"/"+netAnalysis.maxGeneralNum.ToString();
			Destroy(this.GetSprite<UIForConfirm>("UIForConfirm").gameObject);
			OnGuanBi();
		}
		else 
		{
			// A failed delete keeps both the dialog and this panel open and shows the server's
			// reason as a log message in the Huang color.
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}

	public void OnQueDingJieGu()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		gamelogic.SendMsg(new GeneralView.DeleteGeneral(this,general.id));
	}
    /// <summary>
    /// Lets the opener route the chuzheng button to any script and method name, and makes the
    /// button visible.
    /// </summary>
    public void SetChuZheng(MonoBehaviour _sctipt, string method)
    {
        this.GetSprite<UIButton>("chuzheng").scriptWithMethodToInvoke = _sctipt;
        this.GetSprite<UIButton>("chuzheng").methodToInvoke = method;
        this.GetSprite<UIButton>("chuzheng").transform.localScale = Vector3.one;
    }
}
