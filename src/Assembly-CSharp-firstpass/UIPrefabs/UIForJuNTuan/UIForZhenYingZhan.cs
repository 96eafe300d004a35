/*
 * Shows a standing between two sides built from a GetCurStatus reply: the tiger and dragon scores,
 * a bar split by their ratio, the player's own mark, and either the lingqu button or a countdown.
 * Initialize wires the buttons and sends the first status request. Each button sends a
 * NetZhenYingZhan request built with this panel, and the matching Recv method updates the panel or
 * loads a sub-panel listed in resources(). The public go flag is the shared state: the reply
 * handlers set it, and Update reads it every frame to choose what is visible.
 */
using UnityEngine;

public class UIForZhenYingZhan : CLUIPanel1
{
    /// <summary>
    /// True once the reward counts as taken, either because is_get was not 0 or because a claim
    /// succeeded. While it is true, Update shows the countdown and jiesuanLabel and hides lingqu;
    /// while it is false, Update reverses all three.
    /// </summary>
    public bool go = false;
    #region Panel
    /// <summary>
    /// Each entry gives a lookup name, a child path and a widget type, and the GetSprite calls in
    /// this class use the first-column names.
    /// </summary>
    protected override string sprites()
    {
        return
        @"
		guanbi,			guanbi,			Button;
		lishibifen,		lishibifen,		Button;
		jifengongxian,	jifengongxian,	Button;
		shuoming,		shuoming,		Button;
		shuaxin,		shuaxin,		Button;
		hufen,			hufen,			Label;
		longfen,		longfen,		Label;
		daojishiLabel,	daojishiLabel,	Label;
		lingqu,			lingqu,			Button;
		long_tiao,		long_tiao,		ProgressBar;
		niu,			niu,			Button;
		jiesuanLabel,	jiesuanLabel,	Button;
		";
    }

    /// <summary>
    /// These sub-panels are loaded on demand by Load using the first-column name; the second column
    /// is the prefab path.
    /// </summary>
    protected override string resources()
    {
        return
        @"
		UIZhenyingLishi,			UIPrefabs/UIForJunJiYing/UIZhenyingLishi,			Panel;
		UIZhenyingGongxian,	UIPrefabs/UIForJunJiYing/UIZhenyingGongxian,	Panel;
		UIForZhenyingzhanShuoming,	UIPrefabs/UIForJunJiYing/UIForZhenyingzhanShuoming,	Panel;
		";
    }
    #endregion

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        // The first status request goes out here, and OnShuaxin sends the same request again to
        // refresh.
        gamelogic.SendMsg(new NetZhenYingZhan.GetCurStatus(this));
    }

    void Update()
    {
        // This runs every frame and reapplies the three scales, so a scale that a handler sets on
        // these widgets only lasts until the next frame.
        if (go)
        {
            this.GetSprite<SpriteText>("daojishiLabel").transform.localScale = Vector3.one;

            // surplusTimeCamp is compared with Time.realtimeSinceStartup, so it holds an end time
            // on that clock, and the seconds left are truncated to int. For example, an end of
            // 5000.0 at a current time of 1274.6 gives 3725 seconds, which is shown as 01:02:05.
            this.GetSprite<SpriteText>("daojishiLabel").Text = FormatTime((int)(GamePlayer.Instance.users.surplusTimeCamp - Time.realtimeSinceStartup));
            this.GetSprite<UIButton>("lingqu").transform.localScale = Vector3.zero;
            this.GetSprite<UIButton>("jiesuanLabel").transform.localScale = Vector3.one;
        }
        else
        {
            this.GetSprite<SpriteText>("daojishiLabel").transform.localScale = Vector3.zero;
            this.GetSprite<UIButton>("lingqu").transform.localScale = Vector3.one;
            this.GetSprite<UIButton>("jiesuanLabel").transform.localScale = Vector3.zero;
        }
    }

    public void RecvNetZhenYingZhan_GetCurStatus(NetZhenYingZhan.GetCurStatus netAnalysis)
    {
        // A flag of 1 marks a successful reply; any other value only shows the reply's reason text
        // in yellow.
        if (netAnalysis.flag == 1)
        {
            // is_get 0 keeps the claim button; any other value treats the reward as taken, and go
            // switches Update to the countdown.
            if (netAnalysis.is_get == 0)
            {
                this.GetSprite<UIButton>("lingqu").transform.localScale = Vector3.one;
                go = false;
            }
            else
            {
                this.GetSprite<UIButton>("lingqu").transform.localScale = Vector3.zero;
                go = true;
            }
            this.GetSprite<SpriteText>("hufen").Text = netAnalysis.tiger.ToString();
            this.GetSprite<SpriteText>("longfen").Text = netAnalysis.dragon.ToString();

            float value;
            int ii;
            double vv;
            double ll;
            float x;
            float y;
            float z;
            // With both scores at zero the ratio would be 0/0, so the bar is set to the half mark
            // instead.
            if ((netAnalysis.tiger + netAnalysis.dragon) != 0)
            {
                ii = (netAnalysis.dragon + netAnalysis.tiger);

                vv = netAnalysis.tiger;
                ll = netAnalysis.dragon;
                // ll is a double, so ll/ii divides in floating point. Dragon 30 and tiger 10 give
                // 30/40 = 0.75 as the bar value.
                value = System.Convert.ToSingle(ll/ii);

                this.GetSprite<UIProgressBar>("long_tiao").Value = value;
                x = this.GetSprite<UIProgressBar>("long_tiao").transform.position.x;
                y = this.GetSprite<UIProgressBar>("long_tiao").transform.position.y;
                z = this.GetSprite<UIProgressBar>("long_tiao").transform.position.z;
                this.GetSprite<UIButton>("niu").transform.position = new Vector3(x + (this.GetSprite<UIProgressBar>("long_tiao").BottomRight.x - this.GetSprite<UIProgressBar>("long_tiao").TopLeft.x), y, z-1);
            }
            else
            {
                this.GetSprite<UIProgressBar>("long_tiao").Value = 0.5f;
                x = this.GetSprite<UIProgressBar>("long_tiao").transform.position.x;
                y = this.GetSprite<UIProgressBar>("long_tiao").transform.position.y;
                z = this.GetSprite<UIProgressBar>("long_tiao").transform.position.z;
                this.GetSprite<UIButton>("niu").transform.position = new Vector3(x + (this.GetSprite<UIProgressBar>("long_tiao").BottomRight.x - this.GetSprite<UIProgressBar>("long_tiao").TopLeft.x), y, z-1);
            }
            // camp 0 and any other camp value build the same text except for the side word. The
            // text goes to the LabelGroupForDIYText on the ownMark child, which must exist under
            // this panel.
            if (netAnalysis.camp == 0)
            {
                string zz = "今日为,6#龙,2#阵营贡献,6#" + netAnalysis.mark + ",4#积分,6";

                transform.FindChild("ownMark").GetComponent<LabelGroupForDIYText>().
                    ShowTextString(zz, 28);
            }
            else
            {
                string zz = "今日为,6#虎,2#阵营贡献,6#" + netAnalysis.mark+ ",4#积分,6";

                transform.FindChild("ownMark").GetComponent<LabelGroupForDIYText>().
                    ShowTextString(zz, 28);
            }
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang);
        }
    }

    /// <summary>
    /// The buttons call back by method name given as a string, so renaming any of the six handlers
    /// also requires changing its string here.
    /// </summary>
    void InitButton()
    {

        this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		
		this.GetSprite<UIButton>("lishibifen").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("lishibifen").methodToInvoke = "OnLishibifen";
		
		this.GetSprite<UIButton>("jifengongxian").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("jifengongxian").methodToInvoke = "OnJifengongxian";
		
		this.GetSprite<UIButton>("shuoming").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("shuoming").methodToInvoke = "OnShuoming";
		
		this.GetSprite<UIButton>("shuaxin").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("shuaxin").methodToInvoke = "OnShuaxin";
		
		this.GetSprite<UIButton>("lingqu").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("lingqu").methodToInvoke = "OnLingQu";
    }

    void OnLingQu()
    {
        // This claims the reward. A GetCurReward result is handled by
        // RecvNetZhenYingZhan_GetCurreward below.
        gamelogic.SendMsg(new NetZhenYingZhan.GetCurReward(this,0,1));
    }

    public void RecvNetZhenYingZhan_GetCurreward(NetZhenYingZhan.GetCurReward Infro)
    {
        if (Infro.flag == 1)
        {
            // The server's totals replace the local sol_num and work_num rather than adding to
            // them; the gained amounts only appear in the message.
            GamePlayer.Instance.users.sol_num = Infro.user_curSol;
            GamePlayer.Instance.users.work_num = Infro.user_curWork;
            GMLog.CreatGMLog("恭喜您，获得了兵力" + Infro.get_sol_num + "战功" + Infro.get_work_num, CLUILabel.Enum_NormalColor.Huang);

            // This expects an object tagged UIMain that carries UIMainForMyCountry, so the main
            // display can pick up the new totals.
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            this.GetSprite<UIButton>("lingqu").transform.localScale = Vector3.zero;
            this.GetSprite<SpriteText>("daojishiLabel").transform.localScale = Vector3.one;
            // Setting go makes Update keep the countdown and jiesuanLabel visible from now on.
            go = true; 
        }
        else
        {
            GMLog.CreatGMLog("领奖错误!", CLUILabel.Enum_NormalColor.Huang);
        }
    }

    void ReRush()
    {
        // SendMessage calls any method named OnZhenYingZhan on the scripts attached to the parent
        // panel's object.
        this.uiParent.gameObject.SendMessage("OnZhenYingZhan");
    }

    void OnGuanBi()
    {
        CloseUIMainPanel();
    }


    void CloseUIMainPanel()
    {
        // The panel closes only when an object tagged UIMain with a UIMainForMyCountry component
        // exists; otherwise the click does nothing.
        GameObject UIMainForMyCountry = GameObject.FindWithTag("UIMain");
        if (UIMainForMyCountry != null)
        {
            UIMainForMyCountry uimain = UIMainForMyCountry.GetComponent<UIMainForMyCountry>();
            if (uimain != null)
            {
                base.PClose();
            }
        }
    }

    void OnLishibifen()
    {
        gamelogic.SendMsg(new NetZhenYingZhan.GetCurHistroy(this));
    }

    public void RecvNetZhenYingZhan_GetCurHistroy(NetZhenYingZhan.GetCurHistroy netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // On every successful reply the sub-panel is loaded, initialized and given this panel
            // as its parent, and only then filled with the reply.
            Load("UIZhenyingLishi");
            this.GetSprite<UIForZhenyingLishi>("UIZhenyingLishi").Initialize();
            this.GetSprite<UIForZhenyingLishi>("UIZhenyingLishi").SetParent(this);
            this.GetSprite<UIForZhenyingLishi>("UIZhenyingLishi").SetGroup(netAnalysis);
        }
        else
        {
            // Here a failure shows a fixed message rather than a reason taken from the reply.
            GMLog.CreatGMLog("暂无历史比分", CLUILabel.Enum_NormalColor.Huang);
        }
    }

    void OnJifengongxian()
    {
        gamelogic.SendMsg(new NetZhenYingZhan.GetIntegral(this));
    }

    public void RecvNetZhenYingZhan_GetIntegral(NetZhenYingZhan.GetIntegral netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            Load("UIZhenyingGongxian");
            this.GetSprite<UIForZhenyingGongxian>("UIZhenyingGongxian").Initialize();
            this.GetSprite<UIForZhenyingGongxian>("UIZhenyingGongxian").SetParent(this);
            this.GetSprite<UIForZhenyingGongxian>("UIZhenyingGongxian").SetGroup(netAnalysis);
        }
        else
        {
            // Unlike the history handler, a failure here shows the reason text from the reply.
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang);
        }
    }

    void OnShuoming()
    {
        // The help panel needs no server data, so it is loaded directly without sending a request.
        Load("UIForZhenyingzhanShuoming");
        this.GetSprite<UIForZhenyingzhanShuoming>("UIForZhenyingzhanShuoming").Initialize();
        this.GetSprite<UIForZhenyingzhanShuoming>("UIForZhenyingzhanShuoming").SetParent(this);
    }

    void OnShuaxin()
    {
        gamelogic.SendMsg(new NetZhenYingZhan.GetCurStatus(this)); 
    }

    /// <summary>
    /// Formats seconds as hours:minutes:seconds, padding each part below 10 with a leading zero.
    /// For example, 3725 gives 01:02:05 and 36000 gives 10:00:00; hours are never wrapped, so
    /// 360000 seconds gives 100:00:00.
    /// </summary>
    private string FormatTime(int time)
    {
        return
            (time / 3600 >= 10 ? (time / 3600).ToString() : "0" + (time / 3600).ToString())
            + ":" +
            (time % 3600 / 60 >= 10 ? (time % 3600 / 60).ToString() : "0" + (time % 3600 / 60).ToString())
            + ":" +
            (time % 60 >= 10 ? (time % 60).ToString() : "0" + (time % 60).ToString());
    }
}
