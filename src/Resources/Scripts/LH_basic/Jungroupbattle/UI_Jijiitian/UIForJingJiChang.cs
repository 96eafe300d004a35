/*
 * Arena main panel. Initialize requests the current status and preloads the add-count group
 * hidden. RecvNetJingJiChang_GetCurStatus then fills the labels, opponent list, own general card,
 * reward button and countdown flag. Update redraws the reward countdown every frame from
 * remainTimeMainJJC while GO is set. Child popups read count and ownGenID through SetCount and
 * SetOwnGenID, so those hold 0 until the first successful status reply. Refresh, general change
 * and reward collection all request the status again to redraw.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIForJingJiChang : CLUIPanel1
{
    NetJingJiChang.GetCurStatus net;//当前状态
    /// <summary>
    /// True while the reward countdown runs. It is set from isGet in the status reply and cleared
    /// by Update when the time is reached.
    /// </summary>
    bool GO;
    bool go;
    int ownGenID;

    /// <summary>
    /// Remaining attempts from the last status reply; the opponent popup reads it.
    /// </summary>
    int count;
    int pageSize;
    
    #region 具体设置

    //声明资源//封面原画，//精灵，//文字//按钮
    protected override string sprites()
    {
        return @"
		WuJiangKa,	WuJiangKa,	Group;
		zhugongLabel,	zhugongLabel,Label;
		lianshengLabel,	lianshengLabel,Label;
		jiangliLabel,	jiangliLabel,Label;
		lingqushijianLabel,	lingqushijianLabel,Label;
		tiaozhancishuLabel,	tiaozhancishuLabel,Label;
		guanbi,		guanbi,		Button;
		zengjia,	zengjia,	Button;
		zhanbao,	zhanbao,	Button;
		shuaxin,	shuaxin,	Button;
		huanjiang,	huanjiang,	Button;
		List,		List,		List;
		lingqujiangli,lingqujiangli,Button;
		lingqushijian,	lingqushijian,	Label;
		";
    }
    //声明资源//UIPrefabs下路径
    protected override string resources()//声明资源
    {
        return @"
		UIForQunYingHui,		UIPrefabs/UIForJunJiYing/UIForQunYingHui,		Panel;
		UIForJingJichangZhanbao,	UIPrefabs/UIForJunJiYing/UIForJingJichangZhanbao, Panel;
		UIForWuJiang,	UIPrefabs/UIForWuJiang,	Panel;
		UIJingjichangAddCount,	UIPrefabs/UIForJunJiYing/UIJingjichangAddCount,	Group;
		";
    }
    //初始化
    public override void Initialize()
    {
        pageSize = 5;
        base.Initialize();//精灵，//文字//按钮
        InitButton();
        InitList();
        gamelogic.SendMsg(new NetJingJiChang.GetCurStatus(this));
        // Loaded and hidden once here; OnZengjia only re-shows and reinitialises this same
        // instance.
        this.Load("UIJingjichangAddCount");//载入
        this.GetSprite<UIForJingJiChangAddCount>("UIJingjichangAddCount").Initialize();//载入后初始化
        this.GetSprite<UIForJingJiChangAddCount>("UIJingjichangAddCount").transform.localScale = Vector3.zero;
    }

    public int SetCount()
    {
        return count;
    }

    private void Update()
    {
        // remainTimeMainJJC is compared with Time.realtimeSinceStartup, so it is a point on that
        // clock, not a duration. Once it passes, GO clears and the ready text stays until a reply
        // sets GO again.
        if (GO && GamePlayer.Instance.users.remainTimeMainJJC - Time.realtimeSinceStartup <= 0)
        {
            GO = false;
        }
        // Before the first status reply GO is false, so the ready text shows at first.
        if (GO)
        {
            this.GetSprite<SpriteText>("lingqushijian").Text = "领取奖励时间:";
            this.GetSprite<SpriteText>("lingqushijianLabel").transform.localScale = Vector3.one;
            // The float difference is truncated to whole seconds; for example, 3725.8 seconds left
            // shows 01:02:05.
            this.GetSprite<SpriteText>("lingqushijianLabel").Text = FormatTime((int)(GamePlayer.Instance.users.remainTimeMainJJC - Time.realtimeSinceStartup));
        }
        else
        {
            this.GetSprite<SpriteText>("lingqushijian").Text = "可以领取您的奖励啦!";
            this.GetSprite<SpriteText>("lingqushijianLabel").transform.localScale = Vector3.zero;
        }
    }

    #endregion

    #region 方法

    /// <summary>
    /// The opponent popup reaches this panel through the parent chain this call completes.
    /// </summary>
    private void InitList()
    {
        this.GetSprite<UIForJingjichangList>("List").Initialize();
        this.GetSprite<UIForJingjichangList>("List").SetParent(this);
    }

    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        GetSprite<UIButton>("zengjia").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("zengjia").methodToInvoke = "OnZengjia";

        GetSprite<UIButton>("zhanbao").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("zhanbao").methodToInvoke = "OnZhanbao";

        GetSprite<UIButton>("shuaxin").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shuaxin").methodToInvoke = "OnShuaxin";

        GetSprite<UIButton>("huanjiang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("huanjiang").methodToInvoke = "OnHuanjiang";

        GetSprite<UIButton>("lingqujiangli").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("lingqujiangli").methodToInvoke = "OnLingqujiangli";
    }

    public int SetOwnGenID()
    {
        return this.ownGenID;
    }

    private void OnZhanbao()//战报
    {
        this.Load("UIForJingJichangZhanbao");//载入
        this.GetSprite<UIForJingjichangZhanbao>("UIForJingJichangZhanbao").Initialize();//载入后初始化
        this.GetSprite<UIForJingjichangZhanbao>("UIForJingJichangZhanbao").SetParent(this);
    }

    private void OnZengjia()//增加挑战次数
    {
        // Scale one undoes the zero scale set in Initialize.
        this.GetSprite<UIForJingJiChangAddCount>("UIJingjichangAddCount").transform.localScale = Vector3.one;//载入
        this.GetSprite<UIForJingJiChangAddCount>("UIJingjichangAddCount").Initialize();//载入后初始化
        this.GetSprite<UIForJingJiChangAddCount>("UIJingjichangAddCount").SetParent(this);//载入后初始化
    }

    private void OnHuanjiang()//换将
    {
        this.Load("UIForWuJiang");//载入战斗界面下方角色
        this.GetSprite<UIForWuJiang>("UIForWuJiang").Initialize();//载入后初始化
        this.GetSprite<UIForWuJiang>("UIForWuJiang").SetParent(this);
        // Points the picker's chuzheng button at SendHuanJiangMsg here, which sends the picker's
        // chosen general id.
        this.GetSprite<UIForWuJiang>("UIForWuJiang").SetWuJiangKaButton("chuzheng", this, "SendHuanJiangMsg");//设置出战
    }

    private void SendHuanJiangMsg()//换将
    {
        this.gamelogic.SendMsg(new NetJingJiChang.GetGeneral(this, this.GetSprite<UIForWuJiang>("UIForWuJiang").curChuZhengGenId));
    }

    public void RecvNetJingJiChang_GetCurStatus(NetJingJiChang.GetCurStatus netAnalysis)//当前状态
    {
        // Needs both a success flag and a general; otherwise the panel treats the reply as having
        // no arena record.
        if (netAnalysis.flag == 1 && netAnalysis.general != null)
        {
            count = netAnalysis.remainCount;

            // The zengjia button is visible only when no attempts remain.
            if (count == 0)
            { this.GetSprite<UIButton>("zengjia").transform.localScale = Vector3.one; }
            else
            { this.GetSprite<UIButton>("zengjia").transform.localScale = Vector3.zero; }

            this.GetSprite<SpriteText>("tiaozhancishuLabel").Text = netAnalysis.remainCount.ToString();
            this.GetSprite<SpriteText>("lianshengLabel").Text = netAnalysis.winCount.ToString();
            this.GetSprite<SpriteText>("zhugongLabel").Text = netAnalysis.rank.ToString();
            this.GetSprite<SpriteText>("jiangliLabel").Text = netAnalysis.getScore.ToString();
            this.count = netAnalysis.remainCount;
            this.ownGenID = netAnalysis.general.id;
            this.GetSprite<UIForJingjichangList>("List").SetList(netAnalysis);

            //领取奖励按钮
            if (netAnalysis.isGet == 1)
            {
                // isGet 1 starts the countdown and disables collection, and isGet 0 stops it and
                // enables collection; any other value leaves both as they were.
                GO = true;
                this.GetSprite<UIButton>("lingqujiangli").SetControlState(UIButton.CONTROL_STATE.DISABLED);
            }
            if (netAnalysis.isGet == 0)
            {
                GO = false;
                this.GetSprite<UIButton>("lingqujiangli").SetControlState(UIButton.CONTROL_STATE.NORMAL);
            }
            //卡
            this.GetSprite<UIWujiangxinxiJJC>("WuJiangKa").Initialize();
            // The general card is reinitialised on every successful reply, then parented and
            // filled with the general.
            this.GetSprite<UIWujiangxinxiJJC>("WuJiangKa").SetParent(this);
            this.GetSprite<UIWujiangxinxiJJC>("WuJiangKa").SetWuJiangKa(netAnalysis.general);
        }
        else//竞技场无记录显示
        {
            // Both buttons are hidden by zero scale here; the success path sets zengjia's scale
            // from count.
            this.GetSprite<UIButton>("lingqujiangli").transform.localScale = Vector3.zero;//领取奖励按钮消失
            this.GetSprite<UIButton>("zengjia").transform.localScale = Vector3.zero;//增加次数按钮消失
            GMLog.CreatGMLog("暂无记录!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    private void OnLingqujiangli()
    {//领取奖励
        gamelogic.SendMsg(new NetJingJiChang.GetGift(this));
    }

    public void RecvNetJingJiChang_GetGift(NetJingJiChang.GetGift netAnalysis)//领取奖励
    {
        if (netAnalysis.flag == 1)
        {//成功领取
            // Only isGet 1 counts as collected: the getScore amount is shown and the status is
            // requested again to redraw the panel. A flag other than 1 shows a generic error.
            if (netAnalysis.isGet == 1)
            {
                GMLog.CreatGMLog("获得铜钱" + netAnalysis.getScore.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
                this.ReRush();
            }
            else
            {
                GMLog.CreatGMLog("暂无领奖，领奖失败！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }
        else
        {
            GMLog.CreatGMLog("系统错误！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    /// <summary>
    /// Sends the same request as OnShuaxin; both redraw the whole panel through
    /// RecvNetJingJiChang_GetCurStatus.
    /// </summary>
    private void ReRush()
    {
        gamelogic.SendMsg(new NetJingJiChang.GetCurStatus(this));
    }

    public void RecvNetJingJiChang_GetNum(NetJingJiChang.GetNum netAnalysis)//获得挑战次数
    {
        if (netAnalysis.flag == 1)
        {

        }
    }

    public void RecvNetJingJiChang_GetGeneral(NetJingJiChang.GetGeneral netAnalysis)//获得角色
    {
        if (netAnalysis.flag == 1)
        {
            // On success the picker is destroyed and the status is requested again. Flag 0 shows
            // the server's reason, and other flags do nothing.
            Destroy(this.GetSprite<UIForWuJiang>("UIForWuJiang").gameObject);
            OnShuaxin();
        }
        if (netAnalysis.flag == 0)
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    private void OnGuanBi()
    {
        CloseUIMainPanel();
    }

    private void CloseUIMainPanel()
    {
        GameObject uimainObj = GameObject.FindWithTag("UIMain");
        // The panel closes only when an object tagged UIMain with UIMainForMyCountry exists;
        // otherwise the guanbi button does nothing.
        if (uimainObj != null)
        {
            UIMainForMyCountry umfmc = uimainObj.GetComponent<UIMainForMyCountry>();
            if (umfmc != null)
            {
                this.PClose();
            }
        }
    }

    private void OnShuaxin()
    {
        gamelogic.SendMsg(new NetJingJiChang.GetCurStatus(this));
    }

    /// <summary>
    /// Formats seconds as zero-padded hh:mm:ss; for example, 3725 gives hour 1, min 2 and sec 5, so
    /// 01:02:05. Hours of 100 or more print in full, such as 100:00:00.
    /// </summary>
    string FormatTime(int time)
    {

        int hour = time / 3600;
        int min = (time % 3600) / 60;
        int sec = time % 60;
        string hourStr;
        string minStr;
        string secStr;

        if (hour >= 10)
        {
            hourStr = hour.ToString();
        }
        else
        {
            hourStr = "0" + hour.ToString();
        }
        if (min >= 10)
        {
            minStr = min.ToString();
        }
        else
        {
            minStr = "0" + min.ToString();
        }
        if (sec >= 10)
        {
            secStr = sec.ToString();
        }
        else
        {
            secStr = "0" + sec.ToString();
        }


        return hourStr + ":" + minStr + ":" + secStr;

    }
    #endregion
}
