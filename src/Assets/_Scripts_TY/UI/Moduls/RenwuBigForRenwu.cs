/*
 * Shows one mission row in its expanded form. SetGroup copies a sys_mission reply into fields and
 * labels, and shows the lingqu button only when status1 is 1. The three buttons are bound by
 * method-name strings in InitButton, so Initialize must run before SetGroup or any click. OnLingqu
 * sends GetRewardBig carrying this group and btnID. RecvNetRenwu_GetRewardBig then reports the
 * reward, overwrites the player's totals and refreshes the main UI.
 */
using UnityEngine;

public class RenwuBigGourpForRenwu : CLUIGroup
{
    /// <summary>
    /// Mission id from the last SetGroup, sent back to the server when the reward is claimed.
    /// </summary>
    public int btnID = 0;
    public int status1;
    private int exp = 0;
    private int coin = 0;
    private int gold = 0;
    /// <summary>
    /// Action key from the mission reply; QianWangBig switches on it.
    /// </summary>
    private string goAct;

    protected override string sprites()
    {
        return 
        @"
		Di,	Di,  	Button;
		qianwang,  	qianwang, 	Button;
		tongqian,	tongqian,	Label;
		jingyan,	jingyan,	Label;
		yuanbao,	yuanbao,	Label;
		lingqu,		lingqu,		Button;
		neirong,	neirong,	Label;
		";
    }


    protected override string resources()
    {
        return string.Empty;
    }

    #region func
    public override void Initialize()
    {
        base.Initialize();
        InitButton();
    }

    /// <summary>
    /// Hiding uses a zero localScale rather than deactivating, so the button object stays in the
    /// hierarchy. A reward label is written only when its amount is above 0, so a zero amount
    /// leaves whatever text the label already had.
    /// </summary>
    public void SetGroup(NetRenwu.sys_mission netAnalysis)
    {
        if (netAnalysis.status1 == 1)
        {
            GetSprite<UIButton>("lingqu").transform.localScale = Vector3.one;
        }
        else
        {
            GetSprite<UIButton>("lingqu").transform.localScale = Vector3.zero;
        }

        goAct = netAnalysis.go_act;
        btnID = netAnalysis.id;
        status1 = netAnalysis.status1;
        exp = netAnalysis.exp_att;
        coin = netAnalysis.coin_att;
        gold = netAnalysis.gold_att;
        this.GetSprite<SpriteText>("neirong").Text = netAnalysis.descr.ToString();
        if (netAnalysis.coin_att > 0)
        {
            // The text is the label prefix, the amount and a fixed ",7,4" suffix, for example
            // "铜钱:500,7,4", shown at size 28.
            string chartinfo = "铜钱:" + netAnalysis.coin_att + ",7,4";
            transform.FindChild("tongqian").GetComponent<LabelGroupForDIYText>().ShowTextString(chartinfo, 28);
        }
        if (netAnalysis.exp_att > 0)
        {
            string chartinfo = "经验:" + netAnalysis.exp_att + ",4,4";
            transform.FindChild("jingyan").GetComponent<LabelGroupForDIYText>().ShowTextString(chartinfo, 28);
        }
        if (netAnalysis.gold_att > 0)
        {
            string chartinfo = "元宝:" + netAnalysis.gold_att + ",2,4";
            transform.FindChild("yuanbao").GetComponent<LabelGroupForDIYText>().ShowTextString(chartinfo, 28);
        }
    }
    #endregion

    #region Button
    private void InitButton()
    {
        // Buttons call their handlers by name, so renaming BianDa, QianWangBig or OnLingqu
        // silently breaks the click.
        GetSprite<UIButton>("Di").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Di").methodToInvoke = "BianDa";

        GetSprite<UIButton>("qianwang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("qianwang").methodToInvoke = "QianWangBig";

        GetSprite<UIButton>("lingqu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("lingqu").methodToInvoke = "OnLingqu";

    }

    /// <summary>
    /// uiParent is the RenwuForRenwu that called SetParent(this), and its own parent must be a
    /// RenwusListForRenwu for this cast to succeed.
    /// </summary>
    private void BianDa()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        ((RenwusListForRenwu)uiParent.uiParent).ShowBig(uiParent.GetSprite<CLUIGroup>("UIRenWuNormal").transform);
    }
    //领取奖励
    private void OnLingqu()
    {
        gamelogic.SendMsg(new NetRenwu.GetRewardBig(this, btnID));
    }

    /// <summary>
    /// Only flag 1 counts as success; any other value shows a fixed error message and changes
    /// nothing.
    /// </summary>
    public void RecvNetRenwu_GetRewardBig(NetRenwu.GetRewardBig netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // Checks run from three rewards down to one, so the first match wins. With coin 100,
            // exp 0 and gold 0, every test fails and the last else reports coins. If all three are
            // 0, it still reports "铜钱 x 0".
            if (netAnalysis.gold_att > 0 && netAnalysis.coin_att > 0 && netAnalysis.exp_att > 0)
            {
                GMLog.CreatGMLog("恭喜获得铜钱 x " + netAnalysis.coin_att +
                                                " 经验 x " + netAnalysis.exp_att +
                                                " 元宝 x " + netAnalysis.gold_att, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else if (netAnalysis.coin_att > 0 && netAnalysis.gold_att > 0)
            {
                GMLog.CreatGMLog("恭喜获得铜钱 x " + netAnalysis.coin_att +
                                                " 元宝 x " + netAnalysis.gold_att, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else if (netAnalysis.gold_att > 0 && netAnalysis.exp_att > 0)
            {
                GMLog.CreatGMLog("恭喜获得元宝 x " + netAnalysis.gold_att +
                                                " 经验 x " + netAnalysis.exp_att, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else if (netAnalysis.coin_att > 0 && netAnalysis.exp_att > 0)
            {
                GMLog.CreatGMLog("恭喜获得铜钱 x " + netAnalysis.coin_att +
                                                " 经验 x " + netAnalysis.exp_att, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else if (netAnalysis.exp_att > 0)
            {
                GMLog.CreatGMLog("恭喜获得经验 x " + netAnalysis.exp_att, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else if (netAnalysis.gold_att > 0)
            {
                GMLog.CreatGMLog("恭喜获得元宝 x " + netAnalysis.gold_att , CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else
            {
                GMLog.CreatGMLog("恭喜获得铜钱 x " + netAnalysis.coin_att , CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }

            // Totals are replaced with the server's values rather than added, so the reply must
            // carry the new balances.
            GamePlayer.Instance.users.gold_num = netAnalysis.gold_num;
            GamePlayer.Instance.users.coin_num = netAnalysis.coin_num;
            GamePlayer.Instance.users.exp = netAnalysis.exp;
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            ((UIMainForMyCountry)uiParent.uiParent.uiParent.uiParent).OnRenWu();
        }
        else
        {
            GMLog.CreatGMLog("领取奖励错误",  CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }
    //前往前置条件
    private void QianWangBig()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // "NoJump" and "Close" both close the UIForRenWu three parents up. Any other key goes to
        // GUIUtils.GoMission, and then that same ancestor object is destroyed.
        switch (goAct)
        {
            case "NoJump":
                ((UIForRenWu)uiParent.uiParent.uiParent).PClose();
                break;
            case "Close":
                ((UIForRenWu)uiParent.uiParent.uiParent).PClose();
                break;
            default:
                GUIUtils.GoMission(goAct);
                Destroy(uiParent.uiParent.uiParent.gameObject);
                break;
        }

    }

    #endregion
}
