/*
 * Shows the full text of one mail, opened from a list row that passes itself as parent. SetGroup
 * fills the title, sender and content labels and keeps the entry for replying. The back button
 * destroys only this view. Reply loads a UIForxinxiMail group and hands it the stored entry.
 * Delete forwards to the parent row's OnShanchu, which sends the network request.
 */
using UnityEngine;

public class UIMailGroup : CLUIGroup  
{
	public int newID;
	public int _kindid, _pageNo, _pageSize, _pageAll;
	NetXinXi.dataMailList1 _Infro;

	protected override string sprites()
	{
		return @"
		contentLabel,		contentLabel,		Label;
		fasongrenLabel, 	fasongrenLabel,		Label;
		fujianLabel,		fujianLabel,		Label;
		titleLabel,			titleLabel,			Label;
		fanhui,				fanhui,				Button;
		shanchu,			shanchu,			Button;
		huifu,				huifu,				Button;
		";
	}
	
	protected override string resources()//这里是ab打包部分，也就是按钮和不变得东西部分，。
	{
		return @"
		UIForXinxiMail,		UIPrefabs/UIForXinxiMail,		Group;
		";
	}
	public override void Initialize()
	{
		base.Initialize();
		InitButton();
	}
	/// <summary>
	/// Must run before the reply button is used, because OnHuifu passes the stored _Infro.
	/// </summary>
	public void SetGroup(NetXinXi.dataMailList1 Infro)
	{
		_Infro = Infro;
		newID = Infro.id;
		GetSprite<SpriteText>("titleLabel").Text = Infro.title.ToString();
		GetSprite<SpriteText>("fasongrenLabel").Text = Infro.name.ToString();
		GetSprite<SpriteText>("contentLabel").Text = Infro.content.ToString();
		// For sender_id 8888 the reply button is disabled. Nothing here re-enables it, so the
		// state stays for the life of this view.
		if (Infro.sender_id == 8888)
		{
			GetSprite<UIButton>("huifu").SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
	}
   private void InitButton()
	{
		this.GetSprite<UIButton>("fanhui").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("fanhui").methodToInvoke = "OnFanhui";
		this.GetSprite<UIButton>("shanchu").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("shanchu").methodToInvoke = "OnShanchu";
		this.GetSprite<UIButton>("huifu").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("huifu").methodToInvoke = "OnHuifu";
	}

	void OnHuifu()
	{
		// The reply group is loaded under the key UIForxinxiMail and then driven as a
		// UIForxinxiSend script.
		Load("UIForXinxiMail");
		//获得回复脚本节点并初始化
		this.GetSprite<UIForXinxiSend>("UIForXinxiMail").Initialize();
		//调用回复脚本节点里的方法。
		this.GetSprite<UIForXinxiSend>("UIForXinxiMail").SetGroup(_Infro);
	}
	void OnFanhui()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		// Only the view is destroyed; the row and its read state stay as they are.
		Destroy(gameObject);
	}
	void OnShanchu()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("ASButton_sure");
		_kindid = ((UIForXinXi)uiParent.uiParent.uiParent).ReturnKindID();
		_pageNo = ((UIForXinXi)uiParent.uiParent.uiParent).ReturnPageNo();
		_pageSize = ((UIForXinXi)uiParent.uiParent.uiParent).ReturnPageSize();
		_pageAll = ((UIForXinXi)uiParent.uiParent.uiParent).ReturnPageAll();
		// SendMessage calls OnShanchu on the row this view is attached to, so the row builds and
		// sends the DeleteNotice, not this view.
		transform.parent.SendMessage("OnShanchu");//调用上边那个Ui脚本方法。
	}
	public void RecvNetXinXiDel_GetCurStatus(NetXinXi.DeleteNotice netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{	
			((ListforXinXi)uiParent).RemoveItem(transform.parent.gameObject);
		}
	}
}
