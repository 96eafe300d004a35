/*
 * One head in the list. SetGroup stores the player, takes userId as btnID and fills the level, the
 * name (limited to 85) and the order. Clicking di loads a UIJuntuanPlayerTanchukuang popup named
 * playerInfro, initializes it and then moves it under this group's grandparent transform.
 */
using UnityEngine;
using System.Collections;

public class UIForJuntuanPlayerGroup : CLUIGroup
{
	public int btnID;
	private NetJunTuanZhengBa.player _Infro;
	#region Inherited
	protected override string sprites()
	{
		return @"
		di,				di,				Button;
		lv,				lv,				Label;
		name,			name,			Label;
		paimingLabel,	paimingLabel,	Label;
		pic,			pic,			Button;
		";
		}
	
	protected override string resources()
	{
		return @"
		UIJuntuanPlayerTanchukuang,UIPrefabs/UIForJunJiYing/UIJuntuanPlayerTanchukuang,Group;
		";
		}
		
	public override void Initialize()
	{
		base.Initialize();
		InitButton();
		}
	#endregion
	
	void InitButton()
	{
		GetSprite<UIButton>("di").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("di").methodToInvoke="OnDi";
		}
	
	public int SetBtnID()
	{
		return btnID;
	}
		
	public void SetGroup(NetJunTuanZhengBa.player Infro)
	{
		
		// btnID is what the popup reads back through SetBtnID to name the player it requests.
		btnID = Infro.userId;
		_Infro = Infro;
		StartCoroutine(SetNaoDai());
		GetSprite<SpriteText>("lv").Text = Infro.level.ToString();
		GUIUtils.SetNameLabel(GetSprite<SpriteText>("name"), Infro.name, 85f);
		GetSprite<SpriteText>("paimingLabel").Text = Infro.order.ToString();
	}
	
	void OnDi()
	{
		// The popup is initialized before reparenting, while its uiParent chain still leads to the
		// UIForJuntuan panel it reads from. SetGroup must have run first so btnID is set.
		Load("UIJuntuanPlayerTanchukuang","playerInfro");
		GetSprite<UIForJunTuanTanchu>("playerInfro").Initialize();
		GetSprite<UIForJunTuanTanchu>("playerInfro").transform.parent = uiParent.uiParent.transform;
		}
	
	/// <summary>
	/// Sets the head texture from _Infro on the first step, then yields once.
	/// </summary>
	IEnumerator SetNaoDai()
	{
		GUIUtils.SetHeadTexture(GetSprite<UIButton>("pic").gameObject, _Infro.face);
		yield return null;
	}

}
