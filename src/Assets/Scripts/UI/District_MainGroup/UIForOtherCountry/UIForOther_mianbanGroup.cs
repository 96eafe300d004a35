/*
 * Info panel for a visited player's country, filled from GamePlayer.Instance.other: experience
 * bar, heart progress, camp and VIP badges, and the head image. The heart count gates the baoxiang
 * button, whose reply opens the box group on success and redraws the hearts; the tishi button only
 * logs a hint. Initialize also loads the fight-result group when IsFight is set and plays a heart
 * animation when the tx flag is set. The government groups load on demand through the Load
 * methods.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class UIForOther_mianbanGroup : CLUIGroup
{
    GamePlayer gameplayer
    {
        get
        {
            return GamePlayer.Instance;
        }
    }

    protected override string sprites()
    {
        return "\n\t\tvipItem,\t\t\tvipItem,\t\t\tItem;\n\t\tzhenyingItem,\t\tzhenyingItem,\t\tItem;\n\t\tjingyantiao,\t\tjingyantiao,\t\tProgressBar;\n\t\thongxin,\t\t\thongxin,\t\t\tProgressBar;\n\t\thongxin_Label,\t\thongxin_Label,\t\tLabel;\n\t\tbaoxiang,\t\t\tbaoxiang,\t\t\tButton;\n\t\txin,\t\t\t\txin,\t\t\t\tButton;\n\t\ttouxiang,\t\t\ttouxiang,\t\t\tButton;\n\t\ttishi,\t\t\t\ttishi,\t\t\t\tButton;\n\t\t";
    }

    protected override string resources()
    {
        return "\n\t\tUIForOtherGov,\t\t\tUIPrefabs/UIForOtherCountry/UIForOtherGov,\t\t\t\tGroup;\n\t\tUIForFightRes,\t\t\tUIPrefabs/UIForFightRes/UIForFightRes,\t\t\t\t\tGroup;\n\t\tUIForOtherGov_Group,\tUIPrefabs/UIForOtherCountry/UIForOtherGov_Group,\t\tPanel;\n\t\tUIForBaoxiang,\t\t\tUIPrefabs/UIForBaoxiang,\t\t\t\t\t\t\t\tGroup;\n\t\t";
    }

    public override void Initialize()
    {
        base.Initialize();
        InitItem();
        SetInfo();
        InitButton();
        // IsFight decides whether the fight-result group is loaded on entry.
        if (gameplayer.other.IsFight)
        {
            LoadFightRes();
        }
        PlayHeart();
    }

    public void PlayHeart()
    {
        // PlayHeart is reached three times during Initialize (through InitItem's SetInfo, the
        // second SetInfo and directly). Resetting tx to 0 makes the animation and message play
        // only once.
        if (GamePlayer.Instance.other.tx == 1)
        {
            StartCoroutine(PlayXinAni());
            GamePlayer.Instance.other.tx = 0;
        }
    }

    IEnumerator PlayXinAni()
    {
        // Waits 0.1 s, scales the xin button from 2.6 times its size back to normal, and logs the
        // message 0.1 s later.
        yield return new WaitForSeconds(0.1f);
        GUIUtils.PlayAnimation(GetSprite<UIButton>("xin").gameObject, EZAnimation.ANIM_TYPE.Scale,
            0, 1.6f, EZAnimation.EASING_TYPE.SinusoidalOutIn, Vector3.one * 2.6f, Vector3.one);
        yield return new WaitForSeconds(0.1f);
        GMLog.CreatGMLog("红心数+1", CLUILabel.Enum_NormalColor.Huang, 0.2f);
    }

    void InitItem() {
        // Both badge items start with all sprites hidden, so that SetInfo shows just one of each.
        // InitItem already calls SetInfo, and Initialize calls it again afterwards.
        GetSprite<CLUIItem>("vipItem").SetParent(this);
        GetSprite<CLUIItem>("vipItem").Initialize();
        GetSprite<CLUIItem>("vipItem").HideAllSprite();
        GetSprite<CLUIItem>("zhenyingItem").SetParent(this);
        GetSprite<CLUIItem>("zhenyingItem").Initialize();
        GetSprite<CLUIItem>("zhenyingItem").HideAllSprite();
        SetInfo();
    }

    void InitButton() {
        GetSprite<UIButton>("baoxiang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("baoxiang").methodToInvoke = "OnBaoXiang";
        GetSprite<UIButton>("tishi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("tishi").methodToInvoke = "OnTiShi";
    }

    void SetInfo() {
        GetSprite<UIProgressBar>("jingyantiao").Value = gameplayer.other.exp / gameplayer.other.exp_need;
        ShowHeart();
        StartCoroutine(SetFriendHead());
        // camp 0 shows long and 1 shows hu. vip_level 0 to 9 maps to vip0 to vip9. Any other value
        // leaves that badge hidden.
        switch (gameplayer.other.camp)
        {
            case 0: GetSprite<CLUIItem>("zhenyingItem").ShowSprite("long", true); break;
            case 1: GetSprite<CLUIItem>("zhenyingItem").ShowSprite("hu", true); break;
        }
        switch (gameplayer.other.vip_level)
        {
            case 0: GetSprite<CLUIItem>("vipItem").ShowSprite("vip0", true); break;
            case 1: GetSprite<CLUIItem>("vipItem").ShowSprite("vip1", true); break;
            case 2: GetSprite<CLUIItem>("vipItem").ShowSprite("vip2", true); break;
            case 3: GetSprite<CLUIItem>("vipItem").ShowSprite("vip3", true); break;
            case 4: GetSprite<CLUIItem>("vipItem").ShowSprite("vip4", true); break;
            case 5: GetSprite<CLUIItem>("vipItem").ShowSprite("vip5", true); break;
            case 6: GetSprite<CLUIItem>("vipItem").ShowSprite("vip6", true); break;
            case 7: GetSprite<CLUIItem>("vipItem").ShowSprite("vip7", true); break;
            case 8: GetSprite<CLUIItem>("vipItem").ShowSprite("vip8", true); break;
            case 9: GetSprite<CLUIItem>("vipItem").ShowSprite("vip9", true); break;
        }
    }

    public void LoadGoverment(int nState) {
        // LoadGoverment and LoadGMGoverment load the same UIForOtherGov group. The first passes
        // nState and the visited name to SetInfo; the second calls SetGMInfo.
        Load("UIForOtherGov");
        GetSprite<CLUIGroup>("UIForOtherGov").Initialize();
        GetSprite<UIForOtherGov>("UIForOtherGov").SetInfo(nState, gameplayer.other.name);
    }

    public void LoadGMGoverment() {
        Load("UIForOtherGov");
        GetSprite<CLUIGroup>("UIForOtherGov").Initialize();
        GetSprite<UIForOtherGov>("UIForOtherGov").SetGMInfo();
    }

    void LoadFightRes() {
        Load("UIForFightRes");
        GetSprite<CLUIGroup>("UIForFightRes").Initialize();
        GetSprite<UIForFightRes_Group>("UIForFightRes").SetInfo();
    }

    void OnBaoXiang() {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        gamelogic.SendMsg(new NetFriend.friend_Openbox(this));
    }

    public void LoadGovermentInfo() {
        Load("UIForOtherGov_Group");
        GetSprite<UIForOtherGov_Group>("UIForOtherGov_Group").Initialize();
        GetSprite<UIForOtherGov_Group>("UIForOtherGov_Group").SetInfo();
    }

    public void ShowHeart() {
        // The float cast keeps the ratio fractional; for example, 3 of 10 hearts gives 0.3 and the
        // label 3/10. baoxiang is enabled and tishi hidden only when heartnum equals heartAddCount
        // exactly.
        GetSprite<UIProgressBar>("hongxin").Value = gameplayer.other.heartnum / (float)gameplayer.other.heartAddCount;
        GetSprite<CLUILabel>("hongxin_Label").Text = gameplayer.other.heartnum + "/" + gameplayer.other.heartAddCount;
        PlayHeart();
        if (gameplayer.other.heartnum == gameplayer.other.heartAddCount)
        {
            GetSprite<UIButton>("baoxiang").SetControlState(UIButton.CONTROL_STATE.NORMAL);
            GetSprite<UIButton>("tishi").transform.localScale = Vector3.zero;
        }
        else
        {
            GetSprite<UIButton>("baoxiang").SetControlState(UIButton.CONTROL_STATE.DISABLED);
            GetSprite<UIButton>("tishi").transform.localScale = Vector3.one;
        }
    }

    public void RevcNetFriend_Openbox(NetFriend.friend_Openbox netAnalysis) {
        // On success the box group is loaded and ShowHeart runs again to redraw the heart bar.
        // Otherwise the reply's reason text is logged.
        if (netAnalysis.flag == 1)
        {
            Load("UIForBaoxiang");
            GetSprite<CLUIGroup>("UIForBaoxiang").Initialize();
            GetSprite<UIForFriend_BaoXiangGroup>("UIForBaoxiang").SetInfo();
            ShowHeart();
        }
        else {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    IEnumerator SetFriendHead()
    {
        // The texture is set before the first yield, so it is applied synchronously when
        // StartCoroutine is called.
        GUIUtils.SetHeadTexture(GetSprite<UIButton>("touxiang").gameObject, GamePlayer.Instance.other.OtherHead);
        yield return null;
    }

    void OnTiShi() {
        // Reachable only while tishi is visible, which ShowHeart allows only when the hearts are
        // not full.
        GMLog.CreatGMLog("红心还没满哟,快去与基友互动吧！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
    }
}
