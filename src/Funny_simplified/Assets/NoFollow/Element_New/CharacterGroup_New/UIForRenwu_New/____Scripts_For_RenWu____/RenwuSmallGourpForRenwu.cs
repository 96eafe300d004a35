/*
 * Drives one task row. SetGroup copies a mission record into the row, shows the lingqu button only
 * when status1 is 1, and writes the target text followed by a progress count. InitButton binds the
 * three buttons by method name. Di asks the RenwusListForRenwu two levels up to toggle the
 * expanded detail. qianwang closes the panel or jumps according to go_act. lingqu sends a
 * GetRewardSmall request for btnID, whose reply reports the amounts, overwrites the player's
 * totals and rebuilds the task view. Initialize must run before the buttons respond.
 */
using UnityEngine;

public class RenwuSmallGourpForRenwu : CLUIGroup
{
    public int btnID;
    public int status1;
    private string goAct;
    private static System.Collections.Generic.Dictionary<string, int> ct;
    protected override string sprites()
    {
        return @"
		Di,   Di,  Button;
		qianwang,  qianwang, Button;
		lingqu,		lingqu,		Button;
		";
    }
    protected override string resources()
    {
        return @"
		";
    }
    public override void Initialize()
    {
        base.Initialize();
        InitButton();
    }

    public void SetGroup(NetRenwu.sys_mission netAnalysis)
    {
        
        // Scale stands in for visibility: one shows the lingqu button and zero hides it.
        if (netAnalysis.status1 == 1)
            this.GetSprite<UIButton>("lingqu").transform.localScale = Vector3.one;
        else
            this.GetSprite<UIButton>("lingqu").transform.localScale = Vector3.zero;
        
        // Kept for OnLingqu, which sends btnID, and for QianWangSmall, which switches on goAct.
        btnID = netAnalysis.id;
        goAct = netAnalysis.go_act;
        status1 = netAnalysis.status1;
        string str;
        string numString;
        // Once the goal is met, the count is clamped to the condition. Finish_num 7 of condition 5
        // gives "#(,1#5,1#/,1#5,1#),1". Finish_num 3 of 5 gives "#(,1#3,2#/,1#5,1#),1", where the
        // finished part carries 2 instead of 1.
        if (netAnalysis.finish_num >= netAnalysis.condition)
        {
            numString = "#(,1#" + netAnalysis.condition + ",1#/,1#" +
                netAnalysis.condition + ",1#),1";
        }
        else {
            numString = "#(,1#" + netAnalysis.finish_num + ",2#/,1#" +
                netAnalysis.condition + ",1#),1";
        }
        str = netAnalysis.target + numString;
        transform.FindChild("miaoshu").GetComponent<LabelGroupForDIYText>().ShowTextString(str, 30f);
    }

    /// <summary>
    /// Binding is by method-name string, so renaming BianDa, QianWangSmall or OnLingqu unhooks the
    /// button without a compile error.
    /// </summary>
    void InitButton()
    {
        this.GetSprite<UIButton>("Di").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("Di").methodToInvoke = "BianDa";
        this.GetSprite<UIButton>("qianwang").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("qianwang").methodToInvoke = "QianWangSmall";
        this.GetSprite<UIButton>("lingqu").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("lingqu").methodToInvoke = "OnLingqu";
    }

    /// <summary>
    /// Passes the parent's UIRenWuNormal group to the list two levels up; ShowBig collapses it if
    /// it is already the expanded one.
    /// </summary>
    void BianDa()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");//播放音效
        (uiParent.uiParent as RenwusListForRenwu).ShowBig(uiParent.GetSprite<CLUIGroup>("UIRenWuNormal").transform);
    }

    void OnLingqu()
    {
        AudioManager_SoundEffect.Instance.OnPlay("ASButton_sure");
        gamelogic.SendMsg(new NetRenwu.GetRewardSmall(this, btnID));
    }
    /// <summary>
    /// Branches are tried in order, so the first matching combination of positive amounts wins.
    /// Coin 100, exp 50 and gold 0 skip the first three and land on the coin-and-experience
    /// message. The last branch reports coins whatever their value.
    /// </summary>
    public void RecvNetRenwu_GetRewardSmall(NetRenwu.GetRewardSmall netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            if (netAnalysis.gold_att > 0 && netAnalysis.coin_att > 0 && netAnalysis.exp_att > 0)
            {
                GMLog.CreatGMLog("恭喜获得铜钱 x " + netAnalysis.coin_att.ToString() + " 经验 x " + netAnalysis.exp_att.ToString()
                    + " 元宝 x " + netAnalysis.gold_att.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else if (netAnalysis.coin_att > 0 && netAnalysis.gold_att > 0)
            {
                GMLog.CreatGMLog("恭喜获得铜钱 x " + netAnalysis.coin_att.ToString() + " 元宝*" + netAnalysis.gold_att.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else if (netAnalysis.gold_att > 0 && netAnalysis.exp_att > 0)
            {
                GMLog.CreatGMLog("恭喜获得元宝 x " + netAnalysis.gold_att.ToString() + " 经验 x " + netAnalysis.exp_att.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else if (netAnalysis.coin_att > 0 && netAnalysis.exp_att > 0)
            {
                GMLog.CreatGMLog("恭喜获得铜钱 x " + netAnalysis.coin_att.ToString() + " 经验 x " + netAnalysis.exp_att.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else if (netAnalysis.exp_att > 0)
            {
                GMLog.CreatGMLog("恭喜获得经验 x " + netAnalysis.exp_att.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else if (netAnalysis.gold_att > 0)
            {
                GMLog.CreatGMLog("恭喜获得元宝 x " + netAnalysis.gold_att.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else
            {
                GMLog.CreatGMLog("恭喜获得铜钱 x " + netAnalysis.coin_att.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            
            // The server's totals replace the local ones rather than being added to them.
            GamePlayer.Instance.users.gold_num = netAnalysis.gold_num;
            GamePlayer.Instance.users.coin_num = netAnalysis.coin_num;
            GamePlayer.Instance.users.exp = netAnalysis.exp;
            // Refreshes the labels of the object tagged UIMain, then has the UIMainForMyCountry
            // four levels up rerun OnRenWu so the rows are rebuilt with new statuses.
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            (uiParent.uiParent.uiParent.uiParent as UIMainForMyCountry).OnRenWu();
        }
        else
        {
            GMLog.CreatGMLog("领取奖励错误", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    /// <summary>
    /// NoJump and Close both just close the panel three levels up. Any other value is handed to
    /// GUIUtils.GoMission, and that panel's GameObject is destroyed instead of closed.
    /// </summary>
    void QianWangSmall()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");//播放音效
        switch (goAct)
        {
            case "NoJump":
                (uiParent.uiParent.uiParent as UIForRenWu).PClose();
                break;
            case "Close":
                (uiParent.uiParent.uiParent as UIForRenWu).PClose();
                break;
            default:
                GUIUtils.GoMission(goAct);
                Destroy(uiParent.uiParent.uiParent.gameObject);
                break;
        }
    }
}
