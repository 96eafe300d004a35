/*
 * Popup for one arena opponent, opened from a UIForJingjichangPlayerGroup. Initialize copies the
 * opponent's user id from that parent, and the remaining attempts and own general id from the
 * UIForJingJiChang panel above it. It then asks the server for the opponent's details, and
 * RecvNetJingJiChang_GetPlayer fills the labels, head, faction and the opponent's general id. That
 * general id then feeds the battle request and the general-detail view, and the user id feeds the
 * battle and country-visit requests.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class UIForJingJiChangTanchu : CLUIGroup
{
    public int btnID;
    /// <summary>
    /// Filled only by the GetPlayer reply, so it stays 0 if a button is pressed before that reply
    /// arrives.
    /// </summary>
    public int genID;
    int ownGenID;
    /// <summary>
    /// Read once in Initialize; a later refresh of the arena panel does not update it.
    /// </summary>
    int count;
    string otherHead;
    NetJingJiChang.GetPlayer _Infro;
    #region 具体设置

    //声明资源//封面原画，//精灵，//文字//按钮
    protected override string sprites()
    {
        return @"
		lvLabel,		lvLabel,		Label;
		nameLabel,		nameLabel,		Label;
		rankLabel,		rankLabel,		Label;
		zhenyingItem,	zhenyingItem,	Item;
		zhandou,		zhandou,		Button;	
		zhencha,		zhencha,		Button;
		quxiao,			quxiao,			Button;
		guanbi,			guanbi,			Button;
		nameButton,		nameButton,		Button;
		pic,			pic,			Button;
		";
    }
    //声明资源//UIPrefabs下路径
    protected override string resources()//声明资源
    {
        return @"
		UIForWuJiangXinXi,	UIPrefabs/UIForWuJiangXinXi,	Panel;
		";
    }

    public int SetGenID()
    {
        return genID;
    }
    //初始化
    public override void Initialize()
    {
        this.transform.position = new Vector3(GameObject.FindWithTag("UIParent").transform.position.x,
            GameObject.FindWithTag("UIParent").transform.position.y, this.transform.position.z);
        // These casts assume the chain player group, then list, then arena panel, which SetList
        // and InitList set up; any other parent throws InvalidCastException.
        btnID = ((UIForJingjichangPlayerGroup)this.uiParent).SetBtnID();
        count = ((UIForJingJiChang)uiParent.uiParent.uiParent).SetCount();
        base.Initialize();//精灵，//文字//按钮
        InitButton();
        ownGenID = ((UIForJingJiChang)uiParent.uiParent.uiParent).SetOwnGenID();
        // zhenyingItem must be initialised before the GetPlayer reply calls SetZhenYing on it.
        this.GetSprite<UIForJingjichangItem>("zhenyingItem").Initialize();
        gamelogic.SendMsg(new NetJingJiChang.GetPlayer(this, btnID));
    }
    #endregion

    #region 方法
    private void InitButton()
    {
        this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        this.GetSprite<UIButton>("nameButton").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("nameButton").methodToInvoke = "OnFangWen";

        this.GetSprite<UIButton>("zhandou").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("zhandou").methodToInvoke = "OnZhandou";

        this.GetSprite<UIButton>("zhencha").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("zhencha").methodToInvoke = "OnZhencha";

        this.GetSprite<UIButton>("quxiao").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("quxiao").methodToInvoke = "OnQuxiao";
    }

    private void OnZhandou()
    {
        gamelogic.SendMsg(new NetJingJiChang.GetStartBattle(this, ownGenID, btnID, genID));
    }

    public void RecvNetJingJiChang_GetStartBattle(NetJingJiChang.GetStartBattle netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // Both the win and lose coin values take getCoin. The coin total and main UI labels
            // are updated even when the battle is then refused for lack of attempts. If
            // FindWithTag finds no UIMain object, this line throws.
            GamePlayer.Instance.coin_jjc_win = netAnalysis.getCoin;
            GamePlayer.Instance.coin_jjc_lose = netAnalysis.getCoin;
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();

            // Uses the count cached at Initialize: with 0 left, the message shows and no scene
            // loads.
            if (count > 0)
            {
                GamePlayer.Instance.jingjichangFight = true;
                SencesContral.Instance.LoadSence("Battle", null, true);
            }
            else
            {
                GMLog.CreatGMLog("对不起，您的战斗次数已消耗殆尽，请增加次数!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    public void RecvNetJingJiChang_GetPlayer(NetJingJiChang.GetPlayer netAnalysis)//获取玩家状态
    {
        _Infro = netAnalysis;
        this.genID = netAnalysis.gID;
        this.otherHead = netAnalysis.face;

        this.GetSprite<SpriteText>("lvLabel").Text = netAnalysis.level.ToString();

        GUIUtils.SetNameLabel(this.GetSprite<CLUILabel>("nameLabel"), netAnalysis.name, 200f);
        this.GetSprite<CLUILabel>("nameLabel").useSlideDown();
        // Sizes the name button to the label's bounds and centres it on them. For example, TopLeft
        // (0,10) and BottomRight (120,0) give a 120 by 10 collider placed at the label position
        // plus (60,5), at z -2.
        float xOffset = this.GetSprite<CLUILabel>("nameLabel").BottomRight.x - this.GetSprite<CLUILabel>("nameLabel").TopLeft.x;
        float yOffset = this.GetSprite<CLUILabel>("nameLabel").TopLeft.y - this.GetSprite<CLUILabel>("nameLabel").BottomRight.y;
        this.GetSprite<UIButton>("nameButton").transform.localPosition = new Vector3(this.GetSprite<CLUILabel>("nameLabel").transform.localPosition.x + xOffset / 2,
            this.GetSprite<CLUILabel>("nameLabel").transform.localPosition.y + yOffset / 2, -2);
        this.GetSprite<UIButton>("nameButton").GetComponent<BoxCollider>().size = new Vector3(xOffset, yOffset);

        this.GetSprite<SpriteText>("rankLabel").Text = netAnalysis.rank.ToString();
        // _Infro is assigned at the top of this method because the coroutine reads its face on its
        // first step.
        StartCoroutine(SetNaoDai());
        this.GetSprite<UIForJingjichangItem>("zhenyingItem").SetZhenYing(netAnalysis.team);
    }

    private void OnZhencha()//查看详细
    {
        this.Load("UIForWuJiangXinXi");
        this.GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").Initialize();
        this.GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").SetParent(this);
        this.GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").SendInitMsg(this.genID);
        // The detail view shows the opponent's general, with its jiegu button hidden by zero
        // scale.
        this.GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").GetSprite<UIButton>("jiegu").transform.localScale = Vector3.zero;
    }

    private void OnFangWen()//查看玩家国家
    {
        LoadingData data = new LoadingData();
        // Passes a friendVisit for the opponent's user id, with 0, into the OtherCountry scene
        // load through LoadingData.
        data.msgList.Add(new NetFriend.friendVisit(this.btnID,0));
        SencesContral.Instance.LoadSence("OtherCountry", data, false);
    }

    private void OnGuanBi()
    {
        // Destroyed rather than hidden, since OnDi loads a fresh popup on each tap.
        Destroy(gameObject);
    }

    private void OnQuxiao()
    {
        Destroy(gameObject);
    }
    IEnumerator SetNaoDai()
    {
        GUIUtils.SetHeadTexture(GetSprite<UIButton>("pic").gameObject, _Infro.face);
        yield return null;
    }
    #endregion
}
