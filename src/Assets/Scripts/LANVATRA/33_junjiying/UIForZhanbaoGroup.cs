/*
 * Displays one battle-log row and handles its two actions. SetGroup copies the ids and the elapsed
 * time from a log entry and formats the time as a relative string. The visit button loads the
 * OtherCountry scene with a friendVisit request. The replay button sends a replay request that
 * passes this object. The reply arrives at RecvNetQYH_Replay, which sets the replay flags that
 * UIForQYHFightGroup.SetInfo reads and then loads the Battle scene.
 */
using UnityEngine;

/// <summary>
/// 战报Group
/// </summary> 
public class UIForZhanbaoGroup : CLUIGroup
{
    /// <summary>
    /// CheckTime treats this value as elapsed seconds.
    /// </summary>
    float send_time;//发送的时间
	float sendTrueTime;//发送时间
    int userID;
    int otherID;
	int attackid;
    int battleId;
    string[] _string;
    /// <summary>sprites加载文件</summary>
    protected override string sprites()
    {
        return @"
		baifang,		baifang,		Button;
		huifang,		huifang,		Button;
		shijian,		shijian,		Label;
		title,			title,			Label;
		";
    }
    /// <summary> 需要加载的资源 </summary>
    protected override string resources()
    {
        return "";
    }
    /// <summary>
    /// For initialization
    /// </summary>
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
    /// 访问敌城
    /// </summary>
    void OnBaifang()
    {
        // Visiting is refused when the defender id is 0.
        if (otherID == 0)
        {
            GMLog.CreatGMLog("不允许访问自己家哦亲！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
        else
        {
            LoadingData LoadData = new LoadingData();
            // When the current user was the defender, the visit goes to the attacker instead, so
            // the visit always opens the other party's city.
            if (otherID == GamePlayer.Instance.users.id)
            {
                LoadData.msgList.Add(new NetFriend.friendVisit(attackid, 0));
            }
            else
            {
                LoadData.msgList.Add(new NetFriend.friendVisit(otherID, 0));
            }
            SencesContral.Instance.LoadSence("OtherCountry", LoadData, false);
        }
    }
    /// <summary> 
    /// 回放战报
    /// </summary>
    void OnHuifang()
    {
        // Passing this makes the reply come back to RecvNetQYH_Replay on this row.
        gamelogic.SendMsg(new NetReplayBattle.replayBattle(this,battleId,2));
    }
    public void RecvNetQYH_Replay(NetReplayBattle.replayBattle netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // Both flags must be set before the Battle scene loads. The result group later reads
            // huifangQYHFight, shows the replay text and clears the flag.
            GamePlayer.Instance.qunyinghuiFight = true;
            GamePlayer.Instance.huifangQYHFight = true;
            SencesContral.Instance.LoadSence("Battle", null, true);
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    public void SetGroup(NetQunYingHui.logList Infro)
    {
		send_time = Infro.preTime;
        battleId = Infro.id;
        otherID = Infro.guardid;
		attackid = Infro.attackid;
		GetSprite<SpriteText>("title").Text = Infro.param.ToString();
        CheckTime();
    }
    void CheckTime()
    {
        // Limits are inclusive, so each unit reaches 60 or 24 before the next unit takes over. For
        // example, 59 seconds gives "59秒前", 150 gives floor(2.5), which is "2分钟前", 3600 gives
        // "60分钟前", 7200 gives "2小时前", and 200000 gives floor(2.31), which is "2天前".
        if ((send_time) <= 60)
        {
            sendTrueTime = send_time;
            // FloorToInt drops the fraction, so the float prints as a whole number such as "2".
            sendTrueTime = Mathf.FloorToInt(sendTrueTime);
			GetSprite<SpriteText>("shijian").Text = sendTrueTime.ToString() + "秒前";
        }
        else if ((send_time/60) <=60)
        {
            sendTrueTime = send_time/60;
            sendTrueTime = Mathf.FloorToInt(sendTrueTime);
			GetSprite<SpriteText>("shijian").Text = sendTrueTime.ToString() + "分钟前";
		}
		else if ((send_time/60/60)<= 24)
		{
			sendTrueTime = send_time/60/60;
			sendTrueTime = Mathf.FloorToInt(sendTrueTime);
			GetSprite<SpriteText>("shijian").Text = sendTrueTime.ToString() + "小时前";
		}
		else 
		{
			sendTrueTime = send_time/60/60/24;
			sendTrueTime = Mathf.FloorToInt(sendTrueTime);
			GetSprite<SpriteText>("shijian").Text = sendTrueTime.ToString() + "天前";
		}
    }

}
