/*
 * One opponent head in the arena list. SetGroup stores the player's user id and record and fills
 * level, name and rank. Tapping the di button opens a UIForJingJiChangTanchu popup, which reads
 * the user id back through SetBtnID.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class UIForJingjichangPlayerGroup : CLUIGroup
{
    public int btnID;
    NetJingJiChang.player _Infro;
    #region 具体设置

    //声明资源//封面原画，//精灵，//文字//按钮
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
    //声明资源//UIPrefabs下路径
    protected override string resources()//声明资源
    {
        return @"
		UIJingjichangPlayerTanchukuang,UIPrefabs/UIForJunJiYing/UIJingjichangPlayerTanchukuang,Group;
		";
    }
    //初始化
    public override void Initialize()
    {
        base.Initialize();//精灵，//文字//按钮
        InitButton();
    }

    private void InitButton()
    {
        this.GetSprite<UIButton>("di").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("di").methodToInvoke = "OnDi";
    }

    public int SetBtnID()
    {
        return btnID;
    }

    #endregion

    #region 方法

    public void SetGroup(NetJingJiChang.player Infro)
    {
        this.btnID = Infro.userId;
        this._Infro = Infro;
        // _Infro is set first because StartCoroutine runs SetNaoDai up to its first yield at once,
        // reading _Infro.face.
        StartCoroutine(SetNaoDai());
        this.GetSprite<SpriteText>("lv").Text = Infro.level.ToString();
        GUIUtils.SetNameLabel(this.GetSprite<SpriteText>("name"), Infro.name, 85f);
        this.GetSprite<SpriteText>("paimingLabel").Text = Infro.order.ToString();
    }

    private void OnDi()
    {
        // Every tap loads a new popup under the same name. It is initialised while still parented
        // here, so its casts through uiParent work, and then its transform moves under the list's
        // parent.
        this.Load("UIJingjichangPlayerTanchukuang", "playerInfro");//载入
        this.GetSprite<UIForJingJiChangTanchu>("playerInfro").Initialize();//载入后初始化
        this.GetSprite<UIForJingJiChangTanchu>("playerInfro").transform.parent = this.uiParent.uiParent.transform;
    }
    IEnumerator SetNaoDai()
    {
        GUIUtils.SetHeadTexture(GetSprite<UIButton>("pic").gameObject, _Infro.face);
        yield return null;
    }
    #endregion
}
