/*
 * Requests its current status once initialized and redraws itself from the reply. DoGetStatus
 * sends a ChengQiang.GetCurStatus message carrying this panel. RecvChengQiang_GetCurStatus fills
 * the labels, enables buttons by comparing the player's government level and coins with the
 * required values, shows buttons by status code, and stores a cooldown deadline in
 * GamePlayer.Instance.wall.cd_time, which Update draws as a countdown each frame. OnShengJi sends
 * a RaiseLevel request whose success handler closes the panel and updates coins, cooldown and the
 * CityWall state. OnJiaSu and OnWeiXiu load a confirm sub-panel and send a pre-request on its
 * behalf.
 */
using UnityEngine;

public class UIForChengQiang : CLUIPanel1
{

    /// <summary>
    /// Rows are key, prefab path, type; OnJiaSu and OnWeiXiu load these two keys, and both rows
    /// name the same prefab path.
    /// </summary>
    protected override string resources()
    {
        return @"
		jiasuqueren,	UIPrefabs/UIForConfirm,	Panel;
		weixiuqueren,	UIPrefabs/UIForConfirm,	Panel;
		";
    }

    /// <summary>
    /// Rows are key, path, type; every key passed to GetSprite in this class appears in the first
    /// column, and some of them, such as Label_dengji_val, are read both as SpriteText and as
    /// CLUILabel.
    /// </summary>
    protected override string sprites()
    {
        return @"
		biaoti,		biaoti,		Button;
		dengjipanding,			dengjipanding,			Button;
		di_2,	di_2,	Button;
		guanbi,	guanbi,	Button;
		Label_dengji,	Label_dengji,	Label;
		Label_dengji_val,	Label_dengji_val,	Label;
		Label_jiacheng,	Label_jiacheng,	Label;
		Label_miaoshu,	Label_miaoshu,	Label;
		Label_tongbi,	Label_tongbi,	Label;
		Label_tongbi_val,	Label_tongbi_val,	Label;
		Label_xiajijiacheng,	Label_xiajijiacheng,	Label;
		Label_jishu,	Label_jishu,	Label;
		Label_lenque,	Label_lenque,	Label;
		lv,	lv,	Button;
		shang_di,	shang_di,	Button;
		shengji,	shengji,	Button;
		jiasu,	jiasu,	Button;
		tongbipanding,	tongbipanding,	Button;
		tubiao,	tubiao,	Button;
		weixiu,	weixiu,	Button;
		xiuli_Tu,	xiuli_Tu,	Button;
		";
    }

    // Use this for initialization
    public override void Initialize()
    {
        // The status request is sent last, so the four buttons are already bound before it goes
        // out.
        base.Initialize();
        InitLabel();
        InitButton();
        DoGetStatus();
    }
    #region do request
    public void DoGetStatus()
    {
        // The message carries this panel rather than any data, and nothing else in the panel is
        // filled before its reply is read.
        gamelogic.SendMsg(new ChengQiang.GetCurStatus(this));
    }
    #endregion
    #region Inits
    void InitLabel()
    {

    }

    void InitButton()
    {
        // methodToInvoke holds the handler's name as a string, so renaming OnGuanBi, OnShengJi,
        // OnJiaSu or OnWeiXiu needs the matching string here changed as well.
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        GetSprite<UIButton>("shengji").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shengji").methodToInvoke = "OnShengJi";

        GetSprite<UIButton>("jiasu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jiasu").methodToInvoke = "OnJiaSu";

        GetSprite<UIButton>("weixiu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("weixiu").methodToInvoke = "OnWeiXiu";
    }

    #endregion

    /// <summary>
    /// Also called by RecvChengQiang_RaiseLevel on success, so a successful upgrade plays this
    /// close sound as well as its own click.
    /// </summary>
    public void OnGuanBi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_call_off");
        PClose();
    }
    #region recv
    /// <summary>
    /// Only flag 1 is acted on; any other flag leaves the panel untouched. ismaxlevel picks between
    /// the upgrade layout, which shows the requirements, and the max-level layout, which clears
    /// them.
    /// </summary>
    public void RecvChengQiang_GetCurStatus(ChengQiang.GetCurStatus netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            if (netAnalysis.ismaxlevel != 1)
            {
                GetSprite<SpriteText>("Label_dengji_val").Text = netAnalysis.needGovLevel.ToString();
                GetSprite<SpriteText>("Label_tongbi_val").Text = netAnalysis.needCoin.ToString();
                GetSprite<SpriteText>("Label_xiajijiacheng").Text = "下级城墙可为守城部队提供防御力加成：" + netAnalysis.nextDefence.ToString() + "%";

                // Each requirement is checked on its own: the matching button is disabled and its
                // value label set to Hong only when the player falls short; the label colour is
                // not set back in the passing case.
                if (GamePlayer.Instance.government.level >= netAnalysis.needGovLevel)
                {
                    GetSprite<UIButton>("dengjipanding").SetControlState(UIButton.CONTROL_STATE.NORMAL);
                }
                else
                {
                    GetSprite<UIButton>("dengjipanding").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                    GetSprite<CLUILabel>("Label_dengji_val").NormalColor = CLUILabel.Enum_NormalColor.Hong;
                }

                if (GamePlayer.Instance.users.coin_num >= netAnalysis.needCoin)
                {
                    GetSprite<UIButton>("tongbipanding").SetControlState(UIButton.CONTROL_STATE.NORMAL);
                }
                else
                {
                    GetSprite<UIButton>("tongbipanding").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                    GetSprite<CLUILabel>("Label_tongbi_val").NormalColor = CLUILabel.Enum_NormalColor.Hong;
                }

                // Status codes pair up: 0 and 2 show shengji, 1 and 3 show jiasu, and 2 and 3 also
                // show xiuli_Tu and enable weixiu. For example, status 3 gives xiuli_Tu at scale
                // one, jiasu visible and weixiu enabled. Any other code changes none of these
                // buttons.
                if (netAnalysis.status == 0 || netAnalysis.status == 2)
                {
                    if (netAnalysis.status == 2)
                        GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.one;
                    else
                        GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.zero;
                    GetSprite<UIButton>("shengji").transform.localScale = Vector3.one;//升级按钮可见
                    // shengji is enabled only when both requirements pass; with needGovLevel 5 and
                    // needCoin 1000, a player at level 6 with 800 coins gets it disabled.
                    if (GamePlayer.Instance.users.coin_num >= netAnalysis.needCoin && GamePlayer.Instance.government.level >= netAnalysis.needGovLevel)
                    {
                        GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.NORMAL);
                    }
                    else
                    {
                        GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                    }
                    if (netAnalysis.status == 2)//可以修理
                    {
                        GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.NORMAL);
                    }
                    else
                    {
                        GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                    }


                }
                else if (netAnalysis.status == 1 || netAnalysis.status == 3)
                {
                    if (netAnalysis.status == 3)
                        GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.one;
                    else
                        GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.zero;
                    GetSprite<UIButton>("jiasu").transform.localScale = Vector3.one;//加速按钮可见
                    if (netAnalysis.status == 3)//可以修理
                    {
                        GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.NORMAL);
                    }
                    else
                    {
                        GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                    }
                }
            }
            else
            {
                // At max level both shengji and jiasu are hidden whatever the status, though
                // shengji's enabled state is still computed; only xiuli_Tu and weixiu still follow
                // the status.
                if (netAnalysis.status == 0 || netAnalysis.status == 2)
                {
                    if (netAnalysis.status == 2)
                        GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.one;
                    else
                        GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.zero;
                    GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
                    GetSprite<UIButton>("jiasu").transform.localScale = Vector3.zero;
                    if (GamePlayer.Instance.users.coin_num >= netAnalysis.needCoin && GamePlayer.Instance.government.level >= netAnalysis.needGovLevel)
                    {
                        GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.NORMAL);
                    }
                    else
                    {
                        GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                    }
                    if (netAnalysis.status == 2)//可以修理
                    {
                        GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.NORMAL);
                    }
                    else
                    {
                        GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                    }
                }
                else if (netAnalysis.status == 1 || netAnalysis.status == 3)
                {
                    if (netAnalysis.status == 3)
                        GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.one;
                    else
                        GetSprite<UIButton>("xiuli_Tu").transform.localScale = Vector3.zero;
                    GetSprite<UIButton>("jiasu").transform.localScale = Vector3.zero;
                    GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
                    if (netAnalysis.status == 3)//可以修理
                    {
                        GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.NORMAL);
                    }
                    else
                    {
                        GetSprite<UIButton>("weixiu").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                    }

                }
                // The requirement buttons and their labels are blanked, and the next-level line is
                // replaced by fixed text.
                GetSprite<UIButton>("tongbipanding").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("dengjipanding").transform.localScale = Vector3.zero;
                GetSprite<SpriteText>("Label_tongbi").Text = string.Empty;
                GetSprite<SpriteText>("Label_dengji").Text = string.Empty;
                GetSprite<SpriteText>("Label_dengji_val").Text = string.Empty;
                GetSprite<SpriteText>("Label_tongbi_val").Text = string.Empty;
                GetSprite<SpriteText>("Label_xiajijiacheng").Text = "城墙已达到最大等级";
            }
            // Runs in both layouts, so the current level and its defence value are always written
            // on a flag-1 reply.
            GetSprite<SpriteText>("Label_jishu").Text = netAnalysis.curWallLevel.ToString();
            GetSprite<SpriteText>("Label_jiacheng").Text = "本级城墙可为守城部队提供防御力加成：" + netAnalysis.curDefence.ToString() + "%";

            // remainTime is added to the current realtimeSinceStartup to give an absolute deadline
            // in seconds; with remainTime 90 at time 1000, cd_time becomes 1090, and Update
            // compares against that.
            GamePlayer.Instance.wall.cd_time = netAnalysis.remainTime + Time.realtimeSinceStartup;
        }
        else
        {
        }
    }
    #endregion

    /// <summary>
    /// Each frame, the cooldown label shows the remaining time while the deadline is ahead and is
    /// cleared once it has passed.
    /// </summary>
    void Update()
    {
        if (GamePlayer.Instance.wall.cd_time > Time.realtimeSinceStartup)
        {
            // The +1 rounds the display up: 59.3 s left becomes (int)60.3 = 60, shown as 00:01:00,
            // and 0.4 s left shows 00:00:01, so 00:00:00 never appears before the label clears.
            GetSprite<SpriteText>("Label_lenque").Text = "冷却中：" + FormatTime((int)(GamePlayer.Instance.wall.cd_time - Time.realtimeSinceStartup + 1));
        }
        else
        {
            GetSprite<SpriteText>("Label_lenque").Text = string.Empty;
        }
    }
    /// <summary>
    /// Formats seconds as hh:mm:ss with each part padded to two digits; 3725 gives 3725/3600 = 1,
    /// 125/60 = 2, 3725%60 = 5, so "01:02:05". Hours are not capped, so 100 hours or more prints
    /// three digits.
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

    /// <summary>
    /// The request carries this panel, and gamelogic is cast to MainForMyCountry before sending.
    /// </summary>
    void OnShengJi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        ((MainForMyCountry)gamelogic).SendMsg(new ChengQiang.RaiseLevel(this));
    }

    #region recv
    /// <summary>
    /// On flag 1: close the panel, hide the cooldown label, set a new deadline, store the new coin
    /// count and refresh the main UI labels. Any other flag does nothing.
    /// </summary>
    public void RecvChengQiang_RaiseLevel(ChengQiang.RaiseLevel netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            OnGuanBi();
            GetSprite<SpriteText>("Label_lenque").transform.localScale = Vector3.zero;
            AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
            // needTime is multiplied by 60 before being added, so it is taken as minutes, whereas
            // remainTime in the status reply is taken as seconds.
            GamePlayer.Instance.wall.cd_time = netAnalysis.needTime * 60 + Time.realtimeSinceStartup;
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();

            // The stored wall status picks the CityWall state: 0 becomes 1, any other value
            // becomes 3. These are the two codes that, in the status handler, show jiasu without
            // or with xiuli_Tu.
            if (GamePlayer.Instance.wall.status == 0)
            {
                GameObject.Find("CityWall").GetComponent<CityWall>().curWallState = 1;
            }
            else
            {
                GameObject.Find("CityWall").GetComponent<CityWall>().curWallState = 3;
            }
        }
        else
        {
        }
    }
    #endregion

    /// <summary>
    /// The confirm sub-panel must be loaded by its resources() key before GetSprite can return it.
    /// The pre-request carries that sub-panel rather than this panel.
    /// </summary>
    void OnJiaSu()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        this.Load<UIForJiaSu>("jiasuqueren");
        this.GetSprite<UIForJiaSu>("jiasuqueren").Initialize();
        ((MainForMyCountry)gamelogic).SendMsg(new ChengQiang.PreJiaSu(this.GetSprite<UIForJiaSu>("jiasuqueren")));

    }

    /// <summary>
    /// Same sequence as OnJiaSu, using the weixiuqueren key and a PreWeiXiu message.
    /// </summary>
    void OnWeiXiu()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        this.Load<UIForWeiXiu>("weixiuqueren");
        this.GetSprite<UIForWeiXiu>("weixiuqueren").Initialize();
        ((MainForMyCountry)gamelogic).SendMsg(new ChengQiang.PreWeiXiu(this.GetSprite<UIForWeiXiu>("weixiuqueren")));
    }
}
