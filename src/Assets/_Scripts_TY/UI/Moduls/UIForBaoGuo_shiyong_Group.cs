/*
 * Three UI classes. UIForBaoGuo_shiyong_Group is a use-item dialog: SetInfo fills it, OnShiyong
 * sends C_BoxOpen, and RevcNetBaoguo_C_BoxOpen applies the reply, tells the UIForBaoGuo three
 * parents up, and destroys the dialog. UIForShiJianShi is a daily panel with ten mission rows and
 * four boxes. Initialize requests DailyClick, and RecvNetShiJianShi fills the rows, box states,
 * progress bar and claim button. Both handlers track the first claimable box in curIndex, which
 * OnLingQuJiangLi sends as BoxClick. RecvBoxClick redraws the boxes and adds the opened box's
 * amount to the local gold or coin total.
 */
using UnityEngine;
using System;

public class UIForBaoGuo_shiyong_Group : CLUIGroup
{
    /// <summary>
    /// These three values are passed back unchanged in the C_BoxOpen request.
    /// </summary>
    public int m_nItemId;
    public int m_nPageNo;
    public int m_nItemType;
    /// <summary>
    /// Show_xuyao reads this field, so it must be assigned before Show_xuyao is called.
    /// </summary>
    public NetBaoGuo.CSelect m_nNetAnalysis;

    protected override string sprites()
    {
        return 
        @"
		guanbi,					guanbi,					Button;
		miaoshu,				miaoshu,				Label;
		miaoshu_neirong,		miaoshu_neirong,		Label;
		miaoshuneirong,			miaoshuneirong,			Label;
		quxiao,					quxiao,					Button;
		shiyong,				shiyong,				Button;
		wupinming,				wupinming,				Label;
		xuyao,					xuyao,					Label;
		wupintu,				wupintu,				Button;
		";
    }


    protected override string resources()
    {
        return
        @"
		";
    }

    public UIForBaoGuo_shiyong_Group()
    { }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        // Moves the dialog to the UIParent object's x and y while keeping its own z.
        transform.position = new Vector3(GameObject.FindWithTag("UIParent").transform.position.x, GameObject.FindWithTag("UIParent").transform.position.y, transform.position.z);
    }

    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanbi";

        GetSprite<UIButton>("quxiao").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("quxiao").methodToInvoke = "OnQuxiao";

        GetSprite<UIButton>("shiyong").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shiyong").methodToInvoke = "OnShiyong";
    }
    #region OnButtonClick
    private void OnGuanbi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Destroy(gameObject);
    }
    private void OnQuxiao()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Destroy(gameObject);
    }
    /// <summary>
    /// The dialog stays open after sending; it is destroyed in the reply handler only for flags 0,
    /// 1 and 2.
    /// </summary>
    private void OnShiyong()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        gamelogic.SendMsg(new NetBaoGuo.C_BoxOpen(this, m_nItemId, m_nPageNo, m_nItemType));
    }

    #endregion

    /// <summary>
    /// Assigning m_nNetAnalysis before Show_xuyao matters, because Show_xuyao reads
    /// m_nNetAnalysis.item.id. The xuyao text is set for every item, but it is visible only for the
    /// ids Show_xuyao allows.
    /// </summary>
    public void SetInfo(NetBaoGuo.CSelect netAnalysis, int nItemId, int nPageNo, int nItemType)
    {
        m_nItemId = nItemId;
        m_nPageNo = nPageNo;
        m_nItemType = nItemType;
        m_nNetAnalysis = netAnalysis;
        Show_xuyao();
        this.GetSprite<CLUILabel>("wupinming").Text = netAnalysis.item.name;
        this.GetSprite<CLUILabel>("miaoshu").Text = "描述：";
        this.GetSprite<CLUILabel>("miaoshu_neirong").Text = netAnalysis.item.descr.ToString();
        this.GetSprite<CLUILabel>("miaoshuneirong").Text = "您是否使用这个道具？";
        this.GetSprite<CLUILabel>("xuyao").Text = "需要 :" + netAnalysis.keyName;
        GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("wupintu"), netAnalysis.item.pic);
    }

    /// <summary>
    /// On flag 1, lieming names the single user field that changed, and userHave replaces that
    /// total rather than adding to it. An unlisted lieming updates no field but still refreshes the
    /// UI.
    /// </summary>
    public void RevcNetBaoguo_C_BoxOpen(NetBaoGuo.C_BoxOpen netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            switch (netAnalysis.lieming)
            {
                case "gold_num":
                    GamePlayer.Instance.users.gold_num = netAnalysis.userHave;
                    break;
                case "order_num":
                    GamePlayer.Instance.users.order_num = netAnalysis.userHave;
                    break;
                case "coin_num":
                    GamePlayer.Instance.users.coin_num = netAnalysis.userHave;
                    break;
                case "food_num":
                    GamePlayer.Instance.users.food_num = netAnalysis.userHave;
                    break;
                case "pop_num":
                    GamePlayer.Instance.users.pop_num = netAnalysis.userHave;
                    break;
                case "sol_num":
                    GamePlayer.Instance.users.sol_num = netAnalysis.userHave;
                    break;
                case "injured_num":
                    GamePlayer.Instance.users.injured_num = netAnalysis.userHave;
                    break;
                case "exp":
                    GamePlayer.Instance.users.exp = netAnalysis.userHave;
                    break;
            }
            // This call expects a UIMain-tagged object with UIMainForMyCountry. The SetLabel that
            // follows goes through the null-checked helper.
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetZhenYing();
            SetUIMainLabel();
            ((UIForBaoGuo)uiParent.uiParent.uiParent).OnBaowu1();
            GMLog.CreatGMLog(netAnalysis.common + " " + netAnalysis.valued, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            Destroy(gameObject);
        }
        else if (netAnalysis.flag == 0)
        {
            // On flag 0, a non-empty keyName also hands the whole reply to Goumai_Yaoshi on the
            // parent, after the reason is shown.
            if (!netAnalysis.keyName.Equals(string.Empty))
            {
                ((UIForBaoGuo)uiParent.uiParent.uiParent).OnBaowu1();
                GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
                ((UIForBaoGuo)uiParent.uiParent.uiParent).Goumai_Yaoshi(netAnalysis);
                Destroy(gameObject);
            }
            else
            {
                ((UIForBaoGuo)uiParent.uiParent.uiParent).OnBaowu1();
                GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
                Destroy(gameObject);
            }
        }
        else if (netAnalysis.flag == 2)
        {
            ((UIForBaoGuo)uiParent.uiParent.uiParent).OnBaowu1();
            GMLog.CreatGMLog(netAnalysis.common, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            Destroy(gameObject);
        }
        
    }
    /// <summary>
    /// Does nothing when no object has the UIMain tag or it lacks UIMainForMyCountry.
    /// </summary>
    private void SetUIMainLabel()
    {
        GameObject door = GameObject.FindWithTag("UIMain");
        if (door != null)
        {
            UIMainForMyCountry s = door.GetComponent<UIMainForMyCountry>();

            if (s != null)
            {
                s.SetLabel();
            }
        }
    }
    /// <summary>
    /// The xuyao label is visible only for item ids 6 and 7; every other id hides it by zero scale.
    /// </summary>
    private void Show_xuyao()
    {
        if (m_nNetAnalysis.item.id == 6 || m_nNetAnalysis.item.id == 7)
        {
            GetSprite<CLUILabel>("xuyao").transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else
        {
            GetSprite<CLUILabel>("xuyao").transform.localScale = new Vector3(0f, 0f, 0f);
        }
    }
}

/// <summary>
/// Box view with three child groups. Callers hide all of them and then show the one matching the
/// box status.
/// </summary>
public class BaoXiangItemForShiJianShi : CLUIItem
{
    public BaoXiangItemForShiJianShi()
    { }

    protected override string resources()
    {
        return string.Empty;
    }

    protected override string sprites()
    {
        return
        @"
		get,		get,		Group;
		notget,		notget,		Group;
		notopen,	notopen,	Group;
		";
    }
}

public class UIForShiJianShi : CLUIPanel1
{
    /// <summary>
    /// All three arrays are indexed 0 to 9 for mission rows 1 to 10. They are found by the child
    /// names duihaoN, LabelN_0 and LabelN_1.
    /// </summary>
    private Transform[] duihaoButtons;
    private CLUILabel[] mianshuLabels;
    private CLUILabel[] shuliangLabels;

    /// <summary>
    /// Four boxes, found under the children named "1" to "4".
    /// </summary>
    BaoXiangItemForShiJianShi[] baoxiangitems;

    /// <summary>
    /// 1-based number of the first claimable box, or -1 when none is known. OnLingQuJiangLi sends
    /// nothing while it is -1.
    /// </summary>
    int curIndex;

    /// <summary>
    /// Starts at 1 and becomes 0 once the fourth box has status 2. Nothing shown sets it back to 1.
    /// </summary>
    int gm = 1;

    public UIForShiJianShi()
    { }
    protected override string resources()
    {
        return string.Empty;
    }

    protected override string sprites()
    {
        return
        @"
		lingqujiangli,		lingqujiangli,		Button;
		lingqujiangli_hui,	lingqujiangli_hui,	Button;
		jindutiao,			jindutiao,			ProgressBar;
		guanbi,				guanbi,				Button;
		mission_Btn1,		mission_Btn1,		Button;
		mission_Btn2,		mission_Btn2,		Button;
		mission_Btn3,		mission_Btn3,		Button;
		mission_Btn4,		mission_Btn4,		Button;
		mission_Btn5,		mission_Btn5,		Button;
		mission_Btn6,		mission_Btn6,		Button;
		mission_Btn7,		mission_Btn7,		Button;
		mission_Btn8,		mission_Btn8,		Button;
		mission_Btn9,		mission_Btn9,		Button;
		";
    }

    #region func
    public override void Initialize()
    {
        // curIndex is reset before the request, so the first box with status 1 in the reply
        // becomes the target.
        curIndex = -1;
        base.Initialize();

        SendMsg();
        duihaoButtons = new Transform[10];
        mianshuLabels = new CLUILabel[10];
        shuliangLabels = new CLUILabel[10];
        for (int i = 0; i < 10; i++)
        {
            duihaoButtons[i] = transform.Find("duihao" + (i + 1).ToString());
            mianshuLabels[i] = transform.Find("Label" + (i + 1).ToString() + "_0").GetComponent<CLUILabel>();
            shuliangLabels[i] = transform.Find("Label" + (i + 1).ToString() + "_1").GetComponent<CLUILabel>();
        }
        baoxiangitems = new BaoXiangItemForShiJianShi[4];
        for (int i = 0; i < 4; i++)
        {
            baoxiangitems[i] = transform.Find((i + 1).ToString()).GetComponent<BaoXiangItemForShiJianShi>();
            baoxiangitems[i].Initialize();
            baoxiangitems[i].HideAllSprite();
        }

        //领取奖励
        GetSprite<UIButton>("lingqujiangli").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("lingqujiangli").methodToInvoke = "OnLingQuJiangLi";

        GetSprite<UIButton>("lingqujiangli_hui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("lingqujiangli_hui").methodToInvoke = "Onlingqujiangli_hui";

        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        // The loop runs 1 to 9, binding mission_Btn1 to BUT1 through mission_Btn9 to BUT9 by name.
        for (int i = 1; i < 10; i++)
        {
            GetSprite<UIButton>("mission_Btn" + i.ToString()).scriptWithMethodToInvoke = this;
            GetSprite<UIButton>("mission_Btn" + i.ToString()).methodToInvoke = "BUT" + i.ToString();
        }
    }
    private void SendMsg()
    {
        gamelogic.SendMsg(new NetShiJianShi.DailyClick(this));
    }

    /// <summary>
    /// Expects at least 4 boxes and 10 missions in the reply, because it indexes them directly. A
    /// flag other than 1 only shows the reason.
    /// </summary>
    public void RecvNetShiJianShi(NetShiJianShi.DailyClick netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            transform.Find("Static/no1/NumberMaker").GetComponent<NumberMaker>().MakeNum(netAnalysis.box[0].number.ToString());
            transform.Find("Static/no2/NumberMaker").GetComponent<NumberMaker>().MakeNum(netAnalysis.box[1].number.ToString());
            transform.Find("Static/no3/NumberMaker").GetComponent<NumberMaker>().MakeNum(netAnalysis.box[2].number.ToString());
            transform.Find("Static/no4/NumberMaker").GetComponent<NumberMaker>().MakeNum(netAnalysis.box[3].number.ToString());

            transform.Find("NumMaker").GetComponent<LabelGroupForDIYText>().ShowTextString(netAnalysis.curPercent.ToString() + ",5,2", 32);

            for (int i = 0; i < 10; i++)
            {
                // A mission with status 1 shows its tick, a yellow description and no counter. Any
                // other status shows a grey description and a done/condition counter, such as
                // "3/5".
                duihaoButtons[i].localScale = netAnalysis.mission[i].status == 1 ? Vector3.one : Vector3.zero;
                mianshuLabels[i].Text = netAnalysis.mission[i].descr;
                mianshuLabels[i].NormalColor = netAnalysis.mission[i].status == 1 ? CLUILabel.Enum_NormalColor.Huang : CLUILabel.Enum_NormalColor.Hui;
                shuliangLabels[i].Text = netAnalysis.mission[i].done_num.ToString() + "/" + netAnalysis.mission[i].condition.ToString();
                shuliangLabels[i].transform.localScale = netAnalysis.mission[i].status != 1 ? Vector3.one : Vector3.zero;
            }
            // Status 0 maps to notopen, 1 to notget and 2 to get. curIndex takes the first
            // status-1 box only while it is still -1, so a value already set is kept. For statuses
            // [2,1,1,0], curIndex becomes 2.
            for (int i = 0; i < 4; i++)
            {
                switch (netAnalysis.box[i].status)
                {
                    case 0:
                        baoxiangitems[i].ShowSprite("notopen");
                        break;
                    case 1:
                        baoxiangitems[i].ShowSprite("notget");
                        if (curIndex == -1)
                        {
                            curIndex = (i + 1);
                        }
                        break;
                    case 2:
                        baoxiangitems[i].ShowSprite("get");
                        break;
                    default:
                        break;
                }
            }
            // The first status-1 box shows the active claim button and the tanhao marker, then
            // stops. Otherwise each pass shows the grey button, and the tanhao is removed only
            // after the fourth box is also unclaimable.
            for (int i = 0; i < 4; i++)
            {
                if (netAnalysis.box[i].status == 1)
                {
                    GetSprite<UIButton>("lingqujiangli").transform.localScale = Vector3.one;
                    GetSprite<UIButton>("lingqujiangli_hui").transform.localScale = Vector3.zero;
                    AddTanHao();
                    break;
                }
                else
                {
                    GetSprite<UIButton>("lingqujiangli").transform.localScale = Vector3.zero;
                    GetSprite<UIButton>("lingqujiangli_hui").transform.localScale = Vector3.one;
                    if (i == 3)
                        RemoveTanHao();
                }
            }
            if (netAnalysis.box[3].status == 2)
            {
                gm = 0;
            }
            // curPercent is treated as 0 to 100; for example, 45 gives a bar value of 0.45.
            GetSprite<UIProgressBar>("jindutiao").Value = netAnalysis.curPercent / 100f;
        }
        else
            GMLog.CreatGMLog(netAnalysis.reason.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
    }
    /// <summary>
    /// curIndex is reset so the next claim targets the next box with status 1. goldIndex ends as
    /// the highest index with status 2, or 0 if there is none. For statuses [2,2,1,0], goldIndex is
    /// 1 and curIndex is 3. A flag other than 1 does nothing.
    /// </summary>
    public void RecvBoxClick(NetShiJianShi.BoxClick netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            int goldIndex = 0;
            curIndex = -1;
            for (int i = 0; i < 4; i++)
            {
                switch (netAnalysis.box[i].status)
                {
                    case 0:
                        baoxiangitems[i].ShowSprite("notopen");
                        break;
                    case 1:
                        baoxiangitems[i].ShowSprite("notget");
                        if (curIndex == -1)
                        {
                            curIndex = (i + 1);
                        }
                        break;
                    case 2:
                        baoxiangitems[i].ShowSprite("get");
                        goldIndex = i;
                        break;
                    default:
                        break;
                }
            }
            for (int i = 0; i < 4; i++)
            {
                if (netAnalysis.box[i].status == 1)
                {
                    GetSprite<UIButton>("lingqujiangli").transform.localScale = Vector3.one;
                    GetSprite<UIButton>("lingqujiangli_hui").transform.localScale = Vector3.zero;
                    AddTanHao();
                    break;
                }
                else
                {
                    GetSprite<UIButton>("lingqujiangli").transform.localScale = Vector3.zero;
                    GetSprite<UIButton>("lingqujiangli_hui").transform.localScale = Vector3.one;
                    if (i == 3)
                        RemoveTanHao();
                }
            }
            if (netAnalysis.box[3].status == 2)
            {
                gm = 0;
            }
            // Only when the fourth box is the last opened one is its number added to gold_num;
            // otherwise it is added to coin_num. The local total is incremented here, not
            // replaced.
            if (goldIndex == 3)
            {
                GMLog.CreatGMLog("获得" + netAnalysis.box[goldIndex].name + "x" + netAnalysis.box[goldIndex].number, CLUILabel.Enum_NormalColor.baise, 0.2f);
                GamePlayer.Instance.users.gold_num += netAnalysis.box[goldIndex].number;
                GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            }
            else
            {
                GMLog.CreatGMLog("获得" + netAnalysis.box[goldIndex].name + "x" + netAnalysis.box[goldIndex].number.ToString(), CLUILabel.Enum_NormalColor.baise, 0.2f);
                GamePlayer.Instance.users.coin_num += netAnalysis.box[goldIndex].number;
                GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            }
        }
    }
    #endregion
    #region OnButtonClick
    /// <summary>
    /// Sends the 1-based box number chosen by the last reply.
    /// </summary>
    private void OnLingQuJiangLi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        if (curIndex != -1)
            gamelogic.SendMsg(new NetShiJianShi.BoxClick(this, curIndex));
    }
    /// <summary>
    /// The grey button only shows a message: the finished message once the fourth box has been
    /// taken, otherwise the not-enough-score message.
    /// </summary>
    private void Onlingqujiangli_hui()
    {
        if (gm == 0)
        {
            GMLog.CreatGMLog("今天奖励已经领完了", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            return;
        }
        GMLog.CreatGMLog("您的分数不够", CLUILabel.Enum_NormalColor.Huang, 0.2f);
    }
    /// <summary>
    /// Both tanhao helpers depend on this exact scene path to the marker under UIMainForMyCountry.
    /// </summary>
    private void AddTanHao()
    {
        GameObject.Find("UIForMain/UIPanelManager/UIMainForMyCountry/richang/tanhao").transform.localScale = new Vector3(1, 1, 1);

    }
    private void RemoveTanHao()
    {
        GameObject.Find("UIForMain/UIPanelManager/UIMainForMyCountry/richang/tanhao").transform.localScale = new Vector3(0, 0, 0);
    }
    //关闭窗口
    private void OnGuanBi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        PClose();
    }

    //去武将界面
    private void BUT1()
    {
        GUIUtils.GoMission("UIWuJiang");
    }
    //去藏宝洞
    private void BUT2()
    {
        GUIUtils.GoMission("UIForCangbaodong");
    }
    private void BUT3()
    {
        GUIUtils.GoMission("UIForLaoFang");
    }
    private void BUT4()
    {
        // BUT4 and BUT5 close by destroying this panel's GameObject directly, rather than through
        // PClose as OnGuanBi does.
        Destroy(gameObject);
    }
    private void BUT5()
    {
        Destroy(gameObject);
    }
    private void BUT6()
    {
        GUIUtils.GoMission("hotel");
    }
    private void BUT7()
    {
        GUIUtils.GoMission("UIChuZheng");
    }
    private void BUT8()
    {
        GUIUtils.GoMission("jiaochang");
    }
    private void BUT9()
    {
        GUIUtils.GoMission("UIForShop");
    }
   

    #endregion
}
