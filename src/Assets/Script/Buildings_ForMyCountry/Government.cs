/*
 * Drives the government building on the map from GamePlayer.Instance.government and users. It
 * keeps the general's picture and name button in step with users.chefangGover, and shows a
 * protection countdown while users.freeTimeGov lies ahead. It also runs the same status cycle as
 * the other buildings, where bit 0 marks an upgrade and bit 1 a coin production run: Update reads
 * that shared state each frame, adds or removes the upgrade animation and sends refresh requests
 * once the cooldown passes. The two RecvNet methods write server replies back into the shared
 * record, and a tap either opens the government panel or, when production has finished, sends a
 * collect request.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//官府类
public class Government:BuildBaseForMyCountry
{
    //建筑状态
    private int curGovernmentState;
    /// <summary>
    /// 1 while status has bit 0 set, otherwise 0; Update derives it from status each frame.
    /// </summary>
    public int curLVGoverState = 0;
    /// <summary>
    /// 1 while status has bit 1 set, otherwise 0; this class only writes it.
    /// </summary>
    public int curShuishouGoverState = 0;
    public GameObject shengjidonghua = null;

    /// <summary>
    /// The chefangGover value SetCheFangGover last ended on; Update reruns SetCheFangGover whenever
    /// the shared value differs from it.
    /// </summary>
    private int chefangState;

    private int level;

    private UIButton btn;
    private UIButton btnPic;
    private SpriteText Name;
    protected override void Awake()
    {
        base.Awake();
        curGovernmentState = GamePlayer.Instance.government.status;
    }

    protected override void Start()
    {
        base.Start();
        // These are looked up in Start, after Awake, so SetCheFangGover and Update rely on Start
        // having run before they touch btn, btnPic or Name.
        btnPic = GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GF/GuanfuPic/guanfuPic").GetComponent<UIButton>();
        btn = GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GF/GuanfuPic").GetComponent<UIButton>();
        Name = GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GF/GuanfuPic/guanfuName").GetComponent<SpriteText>();

        // A stored general picture starts the cycle at 0, which shows the button; with no picture
        // it starts at 1, which hides the button and the name.
        if(GamePlayer.Instance.users.generalPic != string.Empty)
        {
            GamePlayer.Instance.users.chefangGover = 0;
        }
        else
        {
            GamePlayer.Instance.users.chefangGover = 1;
        }
        SetCheFangGover();
    }

    /// <summary>
    /// Small state machine on users.chefangGover. 1 hides the button and name and stays 1; 2 sets
    /// the picture and name and moves to 0; 0 sets them by protect_status, shows both and moves to
    /// 3; any other value, such as 3, sets the picture and name and moves to 2. For example, an
    /// outside change to 2 runs that branch once and ends on 0, which then equals chefangState, so
    /// Update leaves it alone.
    /// </summary>
    public void SetCheFangGover()
    {
        if (GamePlayer.Instance.users.chefangGover == 1)
        {
            btn.transform.localScale = Vector3.zero;
            Name.transform.localScale = Vector3.zero;
        }
        else if(GamePlayer.Instance.users.chefangGover == 2)
        {
            if (GamePlayer.Instance.users.generalPic != string.Empty)
            {
                GUIUtils.SetButtonTexture(btnPic, GamePlayer.Instance.users.generalPic);
            }
            if (GamePlayer.Instance.users.generalName != string.Empty)
            {
                GUIUtils.SetNameLabel(Name, GamePlayer.Instance.users.generalName.ToString(), 65);
            }
            else
            {
                Name.transform.localScale = Vector3.zero;
            }
            GamePlayer.Instance.users.chefangGover = 0;
        }
        else if (GamePlayer.Instance.users.chefangGover == 0)
        {
            if (GamePlayer.Instance.users.generalPic != string.Empty)
            {
                // protect_status 1 sets the picture as a button texture and 2 sets it as a head
                // texture through the coroutine; other values leave the picture unchanged.
                if (GamePlayer.Instance.government.protect_status == 1)
                {
                    GUIUtils.SetButtonTexture(btnPic, GamePlayer.Instance.users.generalPic);
                }
                if(GamePlayer.Instance.government.protect_status == 2)
                {
                    StartCoroutine(SetNaoDai());
                }
            }
            if (GamePlayer.Instance.users.generalName != string.Empty)
            {
                GUIUtils.SetNameLabel(Name, GamePlayer.Instance.users.generalName.ToString(), 65);
            }
            else
            {
                Name.transform.localScale = Vector3.zero;
            }
            // These two lines show both the button and the name, so they override the hide just
            // above when the name is empty.
            btn.transform.localScale = Vector3.one;
            Name.transform.localScale = Vector3.one;
            GamePlayer.Instance.users.chefangGover = 3;
        }
        else
        {
            GUIUtils.SetButtonTexture(btnPic, GamePlayer.Instance.users.generalPic);
            GUIUtils.SetNameLabel(Name, GamePlayer.Instance.users.generalName.ToString(), 65);
            GamePlayer.Instance.users.chefangGover = 2;
        }
        this.chefangState = GamePlayer.Instance.users.chefangGover;
    }

    /// <summary>
    /// Coroutine that sets the head texture at once and then yields one frame; all of its work
    /// happens before the yield.
    /// </summary>
    private IEnumerator SetNaoDai()
    {
        GUIUtils.SetHeadTexture(btnPic.gameObject, GamePlayer.Instance.users.generalPic);
        yield return null;
    }

    /// <summary>
    /// Rewrites the LV label and records the level, so Update calls this again only when the level
    /// changes.
    /// </summary>
    private void SetLevel_3DLabel()
    {
        GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanFu").transform.GetComponent<SpriteText>().Text = "LV." + GamePlayer.Instance.government.level.ToString();
        level = GamePlayer.Instance.government.level;
    }

    protected override void Update()
    {
        base.Update();
        if (GamePlayer.Instance.users.chefangGover != chefangState)
        {
            SetCheFangGover();
        }

        if (GamePlayer.Instance.government.level != level)
        {
            SetLevel_3DLabel();
        }

        // freeTimeGov is an absolute realtimeSinceStartup value. While it lies ahead,
        // protect_status decides whether the general button shows (1) or hides (0 and 2), and the
        // protection label counts down. These scale settings run every frame, so they override
        // whatever SetCheFangGover set.
        if (GamePlayer.Instance.users.freeTimeGov > Time.realtimeSinceStartup)
        {
            if (GamePlayer.Instance.government.protect_status == 2)
            {
                btn.transform.localScale = Vector3.zero;
                Name.transform.localScale = Vector3.zero;
            }
            if (GamePlayer.Instance.government.protect_status == 1)
            {
                btn.transform.localScale = Vector3.one;
                Name.transform.localScale = Vector3.one;
            }
            if (GamePlayer.Instance.government.protect_status == 0)
            {
                btn.transform.localScale = Vector3.zero;
                Name.transform.localScale = Vector3.zero;
            }

            GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanFuFight").transform.localScale = Vector3.one;
            GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanFuFight").transform.GetComponent<SpriteText>().Text = "免战时间："+ FormatTime((int)(GamePlayer.Instance.users.freeTimeGov - Time.realtimeSinceStartup));
        }
        else
        {
            // Outside the protection time, the button and name depend only on whether a general
            // name exists.
            GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanFuFight").transform.localScale = Vector3.zero;
            if (GamePlayer.Instance.users.generalName == string.Empty)
            {
                btn.transform.localScale = Vector3.zero;
                Name.transform.localScale = Vector3.zero;
            }
            else
            {
                btn.transform.localScale = Vector3.one;
                Name.transform.localScale = Vector3.one;
            }

        }

        // Status bits read as 0 idle, 1 upgrading, 2 producing and 3 both; values above 3 fall to
        // the last branch and count as both.
        curGovernmentState = GamePlayer.Instance.government.status;
        if (curGovernmentState == 0)
        {
            curLVGoverState = 0;
            curShuishouGoverState = 0;
        }
        else if (curGovernmentState == 1)
        {
            curLVGoverState = 1;
            curShuishouGoverState = 0;
        }
        else if (curGovernmentState == 2)
        {
            curLVGoverState = 0;
            curShuishouGoverState = 1;
        }
        else
        {
            curLVGoverState = 1;
            curShuishouGoverState = 1;
        }

        // Attach the upgrade animation once. When cd_time plus one second has passed, remove it
        // and ask the server for fresh data, which repeats each frame until the reply clears bit
        // 0.
        if (curLVGoverState == 1)
        {
            if (shengjidonghua == null)
            {
                shengjidonghua = ShengJiDongHuaManager.Instance.AddShengJiDongHua(this.gameObject);
            }

            if (GamePlayer.Instance.government.cd_time + 1 <= Time.realtimeSinceStartup)
            {
                curLVGoverState = 0;
                if (shengjidonghua != null)
                {
                    ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(shengjidonghua);
                }
                mainLogic.SendMsg(new NetGovernment.UpdateDataGovernment(this));
            }
        }

        //在来处理官府银币产出转态
        switch (curGovernmentState)
        {
            // Upgrade only: request a refresh once the cooldown passes. Nothing in this case shows
            // the ready icon; it is hidden while the cooldown runs and again once finish_time
            // passes.
            case 1: 
                if (GamePlayer.Instance.government.cd_time + 1 <= Time.realtimeSinceStartup)
                {
                    //请求更新状态
                    mainLogic.SendMsg(new NetGovernment.UpdateDataGovernment(this));
                }
                else
                {
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanfuIcon").transform.localScale = Vector3.zero;
                }
                if (GamePlayer.Instance.government.finish_time <= Time.realtimeSinceStartup)
                {
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanfuIcon").transform.localScale = Vector3.zero;
                }
                break;
            // Production only: once finish_time passes, show the ready icon and set the local
            // state to 5 so a tap collects; that state lasts until the next Update reloads status.
            case 2:
                if (GamePlayer.Instance.government.finish_time <= Time.realtimeSinceStartup)
                {
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanfuIcon").transform.localScale = Vector3.one;
                    curGovernmentState = 5;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanfuIcon").transform.localScale = Vector3.one;
                }
                else
                {
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanfuIcon").transform.localScale = Vector3.zero;
                }
                break;
            // Both bits set: handle the icon as in case 2, and also request a refresh once the
            // upgrade cooldown passes.
            case 3:
                if (GamePlayer.Instance.government.finish_time <= Time.realtimeSinceStartup)
                {
                    curGovernmentState = 5;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanfuIcon").transform.localScale = Vector3.one;
                }
                else
                {
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanfuIcon").transform.localScale = Vector3.zero;
                }
                if (GamePlayer.Instance.government.cd_time + 1 <= Time.realtimeSinceStartup)
                {
                    //请求更新状态
                    mainLogic.SendMsg(new NetGovernment.UpdateDataGovernment(this));
                }
                break;
            case 5:
                break;
            // Idle: both branches hide the ready icon, so it stays hidden whatever finish_time
            // holds.
            case 0:
         
                if (GamePlayer.Instance.government.finish_time <= Time.realtimeSinceStartup)
                {
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanfuIcon").transform.localScale = Vector3.zero;
                }
                else
                {
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanfuIcon").transform.localScale = Vector3.zero;
                }
                break;
        }
    }

    /// <summary>
    /// On flag 1 this stores the whole government record. cdTime and finishTime arrive as durations
    /// and become absolute times by adding Time.realtimeSinceStartup, e.g. a cdTime of 60 received
    /// at 1000.0 gives a cd_time of 1060.0. The status from the reply has bit 0 cleared so Update
    /// stops asking for refreshes, and any open UIForGovernment panel is closed.
    /// </summary>
    public void RecvNetGovernment_UpdateDataGovernment(NetGovernment.UpdateDataGovernment netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.government.cd_time = netAnalysis.cdTime + Time.realtimeSinceStartup;
            GamePlayer.Instance.government.curLevelCoin = netAnalysis.curLevelCoin;
            GamePlayer.Instance.government.finish_time = netAnalysis.finishTime + Time.realtimeSinceStartup;
            GamePlayer.Instance.government.freeCoinMax = netAnalysis.freeCoinMax;
            GamePlayer.Instance.government.freeCoinTimes = netAnalysis.freeCoinTimes;
            GamePlayer.Instance.government.level = netAnalysis.curLevel;
            GamePlayer.Instance.government.needCoin = netAnalysis.needCoin;
            GamePlayer.Instance.government.needUserLevel = netAnalysis.needUserLevel;
            GamePlayer.Instance.government.nextLevelCoin = netAnalysis.nextLevelCoin;
            GamePlayer.Instance.government.status = netAnalysis.status;
            GamePlayer.Instance.government.user_id = netAnalysis.userId;
            GamePlayer.Instance.users.level = netAnalysis.curUserLevel;
            GamePlayer.Instance.government.status &= ~1;
            if(GameObject.Find("UIForGovernment") != null)
            {
                GameObject.Find("UIForGovernment").transform.GetComponent<UIForGovernment>().PClose();
            }
        }
    }

    /// <summary>
    /// Handles the coin collect reply on flag 1. With no free collections left, status becomes 0
    /// and the player is told that tax can be collected. Otherwise a new 300-second run starts,
    /// e.g. a reply received at 500.0 finishes at 800.0, with status 2. In both cases status is
    /// replaced whole, so any upgrade bit is dropped.
    /// </summary>
    public void RecvNetGovernment_AddQuantity(NetGovernment.AddQuantity netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            //如果免费时间已用完 则将状态调整至0
            if (netAnalysis.freeCoinTimes == 0)
            {
                GamePlayer.Instance.government.status = 0;
                GMLog.CreatGMLog("可以收取您官府上的税金了!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else
            {
                GamePlayer.Instance.government.finish_time = Time.realtimeSinceStartup + 300;
                GamePlayer.Instance.government.status = 2;
            }
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            GMLog.CreatGMLog("恭喜获得铜钱" + netAnalysis.quantity + "。", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanfuIcon").transform.localScale = Vector3.zero;
        }
    }

    protected override void MouseTap(Vector3 mousePosition)
    {
        base.MouseTap(mousePosition);
        // 5 means finish_time passed on the last Update, so the tap collects coins; any other
        // value opens the government panel.
        if (curGovernmentState != 5)
        {
            uiMain.OnGovernment();
        }
        else
        {
            mainLogic.SendMsg(new NetGovernment.AddQuantity(this));
        }
    }

    /// <summary>
    /// hh:mm:ss formatter used for the protection countdown, e.g. 59 gives 00:00:59, and zero or
    /// less gives 00:00:00.
    /// </summary>
    private string FormatTime(int time)
    {
        if (time <= 0)
        {
            return "00:00:00";
        }
        return (time / 3600 >= 10 ? (time / 3600).ToString() : "0" + (time / 3600)) + ":"
                + (time % 3600 / 60 >= 10 ? (time % 3600 / 60).ToString() : "0" + (time % 3600 / 60)) + ":"
                + (time % 60 >= 10 ? (time % 60).ToString() : "0" + (time % 60));

    }
}
