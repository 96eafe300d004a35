/*
 * Card for one player in the list. SetGroup stores the player, records its userId as btnID, and
 * sets the head image, level, name and rank. Pressing the background loads a popup and moves it
 * under the list's parent.
 */
using UnityEngine;
using System.Collections;

public class UIForQunyinghuiPlayerGroup : CLUIGroup 
{
	public int btnID;
	NetQunYingHui.player _Infro;
	protected override string sprites()
	{
		string _tex = @"
		di,				di,				Button;
		lv,				lv,				Label;
		name,			name,			Label;
		paimingLabel,	paimingLabel,	Label;
		pic,			pic,			Button;
		";
		return _tex;
	}
	
	protected override string resources()
	{
		string _Prefab = @"
		UIQunyinghuiPlayerTanchukuang,UIPrefabs/UIForJunJiYing/UIQunyinghuiPlayerTanchukuang,Group;
		";
		
		return _Prefab;
	}
	public override void Initialize (){
		base.Initialize ();
		InitButton ();
	}
	
	private void InitButton(){
		GetSprite<UIButton> ("di").scriptWithMethodToInvoke = this;	
		GetSprite<UIButton> ("di").methodToInvoke = "OnDi";
	}
	public int SetBtnID(){
		return btnID;
	}
	public void SetGroup(NetQunYingHui.player Infro){
		btnID = Infro.userId;
		// _Infro must be set before the coroutine starts, because SetNaoDai reads it.
		_Infro = Infro;
		// StartCoroutine runs SetNaoDai up to its first yield right away, so the head texture is
		// set within this call.
		StartCoroutine (SetNaoDai ());
		GetSprite<SpriteText> ("lv").Text = Infro.level.ToString ();
		GUIUtils.SetNameLabel (GetSprite<SpriteText>("name"), Infro.name, 85f);
		GetSprite<SpriteText> ("paimingLabel").Text = Infro.order.ToString ();
	}
	
	private void OnDi(){
		Load ("UIQunyinghuiPlayerTanchukuang","playerInfro");
		GetSprite<UIForQunyinghuiTanchu> ("playerInfro").Initialize ();
		// uiParent is the list, so the popup is attached to the list's parent instead of to this
		// card.
		GetSprite<UIForQunyinghuiTanchu> ("playerInfro").transform.parent = uiParent.uiParent.transform;
	}

	IEnumerator SetNaoDai()
	{	
		GUIUtils.SetHeadTexture (GetSprite<UIButton>("pic").gameObject, _Infro.face);
		yield return null;
	}
}
