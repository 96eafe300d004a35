/*
 * Runs the same confirmation flow for the arena: confirming hides the group and sends
 * NetJingJiChang.GetGold, and RecvNetJingJiChang_GetGold handles the reply. UIForJingJiChang
 * preloads this group hidden, then re-shows it by scaling to one and calls Initialize again, so
 * the prompt text and button hooks are rebuilt on each open.
 */
using UnityEngine;

public class UIForJingJiChangAddCount : CLUIGroup
{
    #region 具体设置

    //声明资源//封面原画，//精灵，//文字//按钮
    protected override string sprites()
    {
        return @"
		guanbi,		guanbi,		Button;
		queding,	queding,	Button;
		quxiao,		quxiao,		Button;
		";
    }
    //声明资源//UIPrefabs下路径
    protected override string resources()//声明资源
    {
        return string.Empty;
    }
    //初始化
    public override void Initialize()
    {
        base.Initialize();//精灵，//文字//按钮

        string text = "是否花费,6#" + 20 + "," + 2 + "#元宝增加一次次数?,6";
        GetComponentInChildren<LabelGroupForDIYText>().ShowTextString(text, 34f);

        InitButton();

    }

    #endregion

    #region 方法
    /// <summary>
    /// The hooks name their targets by string, so renaming OnGuanBi, OnQueding or OnQuxiao breaks
    /// the buttons with no compile error.
    /// </summary>
    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("queding").methodToInvoke = "OnQueding";

        GetSprite<UIButton>("quxiao").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("quxiao").methodToInvoke = "OnQuxiao";
    }

    private void OnGuanBi()
    {
        this.transform.localScale = Vector3.zero;
    }

    private void OnQuxiao()
    {
        this.transform.localScale = Vector3.zero;
    }

    private void OnQueding()
    {
        this.transform.localScale = Vector3.zero;
        gamelogic.SendMsg(new NetJingJiChang.GetGold(this));
    }

    public void RecvNetJingJiChang_GetGold(NetJingJiChang.GetGold netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GMLog.CreatGMLog("恭喜，增加一次挑战次数！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            ReRush();
        }
        else
        {
            // A failure while holding more than 20 gold passes without any message.
            if (GamePlayer.Instance.users.gold_num <= 20)
            {
                GMLog.CreatGMLog("元宝不足，不能进行增加次数!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }
    }

    private void ReRush()
    {
        // Reaches two uiParent levels up, so whether the refresh lands depends on where this group
        // sits in the UI tree.
        this.uiParent.uiParent.gameObject.SendMessage("OnJingJiChang");
    }
    #endregion
}
