/*
 * One battle log row for the arena: SetGroup fills the title and elapsed time and stores the
 * battle, guard and attacker ids. baifang loads the OtherCountry scene with a visit to the other
 * side of the battle queued. huifang requests a replay, and a reply with flag 1 sets the player's
 * replay flags and loads the Battle scene. SetGroup must run before either button is used.
 */
using UnityEngine;

public class UIForJJCZhanbaoGroup : CLUIGroup
{
    /// <summary>
    /// Elapsed time from the log entry; CheckTime treats it as seconds.
    /// </summary>
    private float send_time;
    private float sendTrueTime;
    private int userID;
    private int otherID;
    private string[] _string;
    private int guardid;
    private int attackid;
    private int battleId;
    public UIForJJCZhanbaoGroup()
    {
    }
    protected override string sprites()
    {
        return @"
		baifang,		baifang,		Button;
		huifang,		huifang,		Button;
		shijian,		shijian,		Label;
		title,			title,			Label;
		";
    }
    protected override string resources()
    {
        return string.Empty;
    }
    public override void Initialize()
    {
        base.Initialize();
        InitButton();
    }
    private void InitButton()
    {
        GetSprite<UIButton>("baifang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("baifang").methodToInvoke = "OnBaifang";
        GetSprite<UIButton>("huifang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("huifang").methodToInvoke = "OnHuifang";
    }
    /// <summary>
    /// Visits whichever side is not the local player: the attacker if the player guarded, and the
    /// guard otherwise. The message is queued in LoadingData rather than sent, and goes out with
    /// the scene load.
    /// </summary>
    private void OnBaifang()
    {
        LoadingData data = new LoadingData();
        if (guardid == GamePlayer.Instance.users.id)
        {
            data.msgList.Add(new NetFriend.friendVisit(attackid, 0));
        }
        else
        {
            data.msgList.Add(new NetFriend.friendVisit(guardid, 0));
        }
        SencesContral.Instance.LoadSence("OtherCountry", data, false);
    }
    private void OnHuifang()
    {
        // Sends the stored battle id with mode 3; the reply is handled by RecvNetJJC_Replay.
        gamelogic.SendMsg(new NetReplayBattle.replayBattle(this, battleId, 3));
    }
    public void RecvNetJJC_Replay(NetReplayBattle.replayBattle netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // Both flags are set before the scene load so the Battle scene can read them.
            GamePlayer.Instance.jingjichangFight = true;
            GamePlayer.Instance.huifangJJCFight = true;
            SencesContral.Instance.LoadSence("Battle", null, true);
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }
    public void SetGroup(NetJingJiChang.logList Infro)
    {
        send_time = Infro.preTime;
        GetSprite<SpriteText>("title").Text = Infro.param.ToString();
        battleId = Infro.id;
        guardid = Infro.guardid;
        attackid = Infro.attackid;
        CheckTime();
    }
    /// <summary>
    /// Picks the largest unit whose value stays within its limit, then floors it. 150 s gives 2
    /// minutes; 7200 s gives 2 hours; 90000 s is 25 hours, over 24, so it gives 1 day. At the
    /// limits, 60 s stays 60 seconds and 3600 s shows as 60 minutes.
    /// </summary>
    private void CheckTime()
    {
        if (send_time <= 60)
        {
            sendTrueTime = send_time;
            sendTrueTime = Mathf.FloorToInt(sendTrueTime);
            GetSprite<SpriteText>("shijian").Text = sendTrueTime.ToString() + "秒前";
        }
        else if (send_time / 60 <= 60)
        {
            sendTrueTime = send_time / 60;
            sendTrueTime = Mathf.FloorToInt(sendTrueTime);
            GetSprite<SpriteText>("shijian").Text = sendTrueTime.ToString() + "分钟前";
        }
        else if (send_time / 60 / 60 <= 24)
        {
            sendTrueTime = send_time / 60 / 60;
            sendTrueTime = Mathf.FloorToInt(sendTrueTime);
            GetSprite<SpriteText>("shijian").Text = sendTrueTime.ToString() + "小时前";
        }
        else
        {
            sendTrueTime = send_time / 60 / 60 / 24;
            sendTrueTime = Mathf.FloorToInt(sendTrueTime);
            GetSprite<SpriteText>("shijian").Text = sendTrueTime.ToString() + "天前";
        }
    }
}
