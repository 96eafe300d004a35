/*
 * Drives the player's government building panel: it binds the panel's buttons to handlers, sends
 * government requests through gamelogic, and copies each successful reply into the shared
 * GamePlayer.Instance.government and GamePlayer.Instance.users records. Requests go out from
 * SendMsg and the click handlers. Each reply arrives in a matching RecvNetGovernment_* method,
 * which updates the shared state and shows or hides widgets. Update then runs every frame, calling
 * SetGovernmentState and turning the stored deadlines cd_time and finish_time into countdown text.
 * Widgets are shown and hidden by setting localScale to Vector3.one or Vector3.zero, so a later
 * frame or reply can override an earlier choice. Initialize must run first, because it caches the
 * 3D picture and name controls and binds the buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 普通的官府操作面板
/// </summary>
public class NormalForGovern : CLUIGroup
{

    #region 字段
    //显示的将军名称
    private string generalName;
    /// <summary>
    /// Holds the general id chosen in the "wujiang" chooser; DoZhuFang and DoCheFang set it just
    /// before building their protect or unprotect request.
    /// </summary>
    public int generalID;
    

    private int netWin;
    private double netEnd;
    /// <summary>
    /// Keeps the last status reply that had flag 1; it is only assigned here, never read back in
    /// this class.
    /// </summary>
    private NetGovernment.GetCurStatus net;
    /// <summary>
    /// Holds the genId from a status reply whose protectStatus is 2; OnZhencha passes it to the
    /// general info panel, and it stays 0 until such a reply arrives.
    /// </summary>
    private int otherGenID;
    private string genPic;
    /// <summary>
    /// Set to true by a status reply with reason 3; while no upgrade countdown runs, Update then
    /// hides both upgrade buttons, and nothing in this class sets it back to false.
    /// </summary>
    private bool lvMax;

    /// <summary>
    /// Picture button and name text on the 3D label scene object, found by absolute path in
    /// Initialize and hidden again by a successful unprotect reply.
    /// </summary>
    private UIButton btnPic;
    private SpriteText btnName;

    #endregion
    /// <summary>
    /// Flags derived from government.status in Initialize; goverShuishou is set to 2 by Update once
    /// the tax countdown has expired, so that the expiry notice and panel close happen only once.
    /// </summary>
    private int goverLvup;
    private int goverShuishou;
    /// <summary>
    /// Copied from goldTimes in each successful status reply and returned by SetGoldTime; it is 0
    /// until the first reply.
    /// </summary>
    private int goldTime;
    #region Sprite、Resources加载
    /// <summary>
    /// Each row gives the name GetSprite uses in this class, the child path, and the control type;
    /// renaming a row breaks every GetSprite call that uses the old name.
    /// </summary>
    protected override string sprites()
    {
        return
        @"
		dengjipanding,		dengjipanding,		Button;
		jiaxushengji,		jiaxushengji,		Button;
		shengji,			shengji,			Button;
		tongbipanding,		tongbipanding,		Button;
		zhufang,			zhufang,		    Button;
		chefang,			chefang,			Button;
		zhencha,			zhencha,			Button;
		shuishou,			shuishou,			Button;
		shuishouGold,		shuishouGold,		Button;
		jinbu,				jinbu,				Button;
		fankang,			fankang,			Button;
		label_benjitongbi,	Label/label_benjitongbi,  Label;
		

		label_dengjiPanding,Label/label_dengjiPanding,Label;
		label_tongbiPanding,Label/label_tongbiPanding,Label;


		label_shengqitime,	Label/label_shengqitime,  Label;
		label_shoucount,	Label/label_shoucount,    Label;
		label_shoutime,		Label/label_shoutime,  	  Label;


		label_dengjinum,	Label/label_dengjinum,    Label;
		label_tongbinum,	Label/label_tongbinum,    Label;

		label_jieshao,		Label/label_jieshao,	Label;
		label_wujiang,		Label/label_wujiang, 	  Label;
		label_xiajitongbi,	Label/label_xiajitongbi,  Label;
		label_userid,		Label/label_userid, 	  Label;
		label_shoushuitime,	Label/label_shoushuitime, Label;
		label_shoushui,		Label/label_shoushui,		Label;
		";
    }

    /// <summary>
    /// Prefabs loaded on demand by Load: "ItemResource" backs the "msg" dialog, "UIWuJiang" backs
    /// the general chooser (loaded as "UIWuJiang" or as "wujiang"), and "UIForWuJiangXinXi" backs
    /// the general info panel.
    /// </summary>
    protected override string resources()
    {
        return
        @"
		ItemResource,	UIPrefabs/UIForConfirm,	Group;
		UIWuJiang,		UIPrefabs/UIForWuJiang,	Panel;
		UIForWuJiangXinXi,	UIPrefabs/UIForWuJiangXinXi,	Panel;
		";
    }

    #endregion

    #region Unity回调
    public override void Initialize()
    {
        // GameObject.Find returns null when the path is missing, so GetComponent would then throw
        // a NullReferenceException; the scene must contain these exact paths.
        btnPic = GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GF/GuanfuPic/guanfuPic").GetComponent<UIButton>();
        btnName = GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GF/GuanfuPic/guanfuName").GetComponent<SpriteText>();

        // The status value reads as two flags, with status = goverLvup + 2 × goverShuishou: 0
        // gives neither, 1 gives upgrading only, 2 gives taxing only, and any other value (3
        // included) gives both.
        if (GamePlayer.Instance.government.status == 0)
        {
            goverLvup = 0;
            goverShuishou = 0;
        }
        else if (GamePlayer.Instance.government.status == 1)
        {
            goverLvup = 1;
            goverShuishou = 0;
        }
        else if (GamePlayer.Instance.government.status == 2)
        {
            goverLvup = 0;
            goverShuishou = 1;
        }
        else
        {
            goverLvup = 1;
            goverShuishou = 1;
        }

        // Base setup runs after the flags are set, and the button bindings run after it, since
        // InitButton reaches the buttons through GetSprite.
        base.Initialize();
        InitButton();
    }
    #endregion
    #region 初始化按钮回调
    /// <summary>
    /// Each button invokes a method of this object by its string name, so renaming a handler also
    /// means changing the string here; handlers are private and found only by name.
    /// </summary>
    private void InitButton()
    {
        GetSprite<UIButton>("zhufang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("zhufang").methodToInvoke = "OnZhuFang";

        GetSprite<UIButton>("chefang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("chefang").methodToInvoke = "OnCheFang";

        GetSprite<UIButton>("zhencha").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("zhencha").methodToInvoke = "OnZhencha";

        GetSprite<UIButton>("jiaxushengji").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jiaxushengji").methodToInvoke = "OnJiaXuShengJi";

        GetSprite<UIButton>("shengji").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shengji").methodToInvoke = "OnShengJi";

        GetSprite<UIButton>("shuishouGold").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shuishouGold").methodToInvoke = "OnShuishouGold";
        
        GetSprite<UIButton>("fankang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("fankang").methodToInvoke = "OnFankang";

        GetSprite<UIButton>("shuishou").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shuishou").methodToInvoke = "OnShuiShou";

        GetSprite<UIButton>("jinbu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jinbu").methodToInvoke = "OnJinBu";
    }
    #endregion

    /// <summary>
    /// Despite its name, it only returns goldTime, the goldTimes value from the last successful
    /// status reply.
    /// </summary>
    public int SetGoldTime()
    {
        return this.goldTime;
    }

    #region 对网络消息的回调
    /// <summary>
    /// Applies a status reply only when flag is 1; any other flag leaves every field and widget as
    /// it was.
    /// </summary>
    public void RecvNetGovernment_GetCurStatus(NetGovernment.GetCurStatus netAnalysis)
    {
        if(netAnalysis.flag == 1)
        {
            // Sets the picture from the current users.generalPic before this reply's fields are
            // copied; in the protectStatus 2 branch, SetNaoDai later replaces it with the reply's
            // userPic.
            GUIUtils.SetButtonTexture(btnPic, GamePlayer.Instance.users.generalPic);
            genPic = netAnalysis.protectGeneralPic;
            net = netAnalysis;
            // The requirement labels turn Green when met and Hong otherwise; for example, user
            // level 20 against needUserLevel 25 gives Hong.
            if (GamePlayer.Instance.users.level >= netAnalysis.needUserLevel)
            {
                GetSprite<CLUILabel>("label_dengjiPanding").NormalColor = CLUILabel.Enum_NormalColor.Green;
            }
            else
            {
                GetSprite<CLUILabel>("label_dengjiPanding").NormalColor = CLUILabel.Enum_NormalColor.Hong;
            }
            if (GamePlayer.Instance.users.coin_num >= netAnalysis.needCoin)
            {
                GetSprite<CLUILabel>("label_tongbiPanding").NormalColor = CLUILabel.Enum_NormalColor.Green;
            }
            else
            {
                GetSprite<CLUILabel>("label_tongbiPanding").NormalColor = CLUILabel.Enum_NormalColor.Hong;
            }

            GamePlayer.Instance.users.truetime = netAnalysis.trueTime;
            GamePlayer.Instance.government.protect_status = netAnalysis.protectStatus;
            goldTime = netAnalysis.goldTimes;

            // zhencha starts hidden and is shown again only in the protectStatus 2 branch below.
            GetSprite<UIButton>("zhencha").transform.localScale = Vector3.zero;

            // Turns the remaining seconds into an absolute deadline on the realtimeSinceStartup
            // clock; for example, cdTime 120 received at 1000 gives 1120, and Update then counts
            // down from 00:02:00.
            GamePlayer.Instance.government.cd_time = netAnalysis.cdTime + Time.realtimeSinceStartup;
            GamePlayer.Instance.government.curLevelCoin = netAnalysis.curLevelCoin;
            GamePlayer.Instance.government.freeCoinMax = netAnalysis.freeCoinMax;
            GamePlayer.Instance.government.freeCoinTimes = netAnalysis.freeCoinTimes;
            GamePlayer.Instance.government.level = netAnalysis.curLevel;
            GamePlayer.Instance.government.needCoin = netAnalysis.needCoin;
            GamePlayer.Instance.government.needUserLevel = netAnalysis.needUserLevel;
            GamePlayer.Instance.government.nextLevelCoin = netAnalysis.nextLevelCoin;
            GamePlayer.Instance.government.status = netAnalysis.status;
            GamePlayer.Instance.government.user_id = netAnalysis.userId;
            GamePlayer.Instance.government.goldTimes = netAnalysis.goldTimes;
            GamePlayer.Instance.government.goldMax = netAnalysis.goldMax;

            // generalName is what Update tests against string.Empty each frame; a null name is not
            // equal to string.Empty, so it takes the branch that shows a stationed general.
            GamePlayer.Instance.users.level = netAnalysis.curUserLevel;
            generalName = netAnalysis.protectGeneralName;
            GamePlayer.Instance.users.generalName = netAnalysis.protectGeneralName;
            GetSprite<CLUILabel>("label_wujiang").transform.localScale = Vector3.one;
            GetSprite<CLUILabel>("label_jieshao").transform.localScale = Vector3.one;
            // Runs after all government fields are copied, so the labels and buttons reflect this
            // reply rather than the previous one.
            SetGovernmentState();
            // With protectStatus 2, the reply's userPic and userName replace the displayed
            // general, the two intro labels hide, zhencha and fankang appear and zhufang hides;
            // any other value hides fankang and zhencha and shows zhufang. Update overrides
            // zhufang's scale every frame anyway, based on generalName.
            if(netAnalysis.protectStatus == 2)
            {

                GamePlayer.Instance.government.protect_status = netAnalysis.protectStatus;

                GamePlayer.Instance.users.generalPic = netAnalysis.userPic;

                GamePlayer.Instance.users.generalName = netAnalysis.userName;
                GetSprite<CLUILabel>("label_wujiang").transform.localScale = Vector3.zero;
                GetSprite<CLUILabel>("label_jieshao").transform.localScale = Vector3.zero;
                otherGenID = netAnalysis.genId;
                GetSprite<UIButton>("zhencha").transform.localScale = Vector3.one;
                GetSprite<UIButton>("fankang").transform.localScale = Vector3.one;
                GetSprite<UIButton>("zhufang").transform.localScale = Vector3.zero;
                // Started as a coroutine; see SetNaoDai.
                StartCoroutine(SetNaoDai());
            }
            else
            {
                GamePlayer.Instance.government.protect_status = netAnalysis.protectStatus;
                GetSprite<UIButton>("fankang").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("zhufang").transform.localScale = Vector3.one;
                GetSprite<UIButton>("zhencha").transform.localScale = Vector3.zero;
            }

            // With protect_status 0 and trueTime still ahead, the fight label shows a countdown,
            // but its text comes from users.freeTimeGov, which RecvNetGovernment_Resist sets. If
            // trueTime has already passed, the label keeps whatever scale it had.
            if(GamePlayer.Instance.government.protect_status == 0)
            {
                if (netAnalysis.trueTime > 0 && netAnalysis.trueTime > Time.realtimeSinceStartup)
                {
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanFuFight").transform.localScale = Vector3.one;
                    ((Transform)GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanFuFight").transform).GetComponent<SpriteText>().Text = "免战时间：" + FormatTime((int)(GamePlayer.Instance.users.freeTimeGov - Time.realtimeSinceStartup));
                }
            }else
            {
                GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GuanFuFight").transform.localScale = Vector3.zero;
            }

            // Reason 3 marks the top level: every next-level widget is hidden and shengji is
            // disabled. Any other reason shows them again and re-enables shengji.
            if(netAnalysis.reason == 3)
            {
                lvMax = true;
                GetSprite<SpriteText>("label_xiajitongbi").transform.localScale = Vector3.zero;
                GetSprite<SpriteText>("label_dengjinum").transform.localScale = Vector3.zero;
                GetSprite<SpriteText>("label_tongbinum").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("dengjipanding").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("tongbipanding").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.zero;

                GetSprite<CLUILabel>("label_dengjiPanding").transform.localScale = Vector3.zero;
                GetSprite<CLUILabel>("label_tongbiPanding").transform.localScale = Vector3.zero;
            }
            else
            {
                GetSprite<CLUILabel>("label_dengjiPanding").transform.localScale = Vector3.one;
                GetSprite<CLUILabel>("label_tongbiPanding").transform.localScale = Vector3.one;
                GetSprite<SpriteText>("label_xiajitongbi").transform.localScale = Vector3.one;
                GetSprite<SpriteText>("label_dengjinum").transform.localScale = Vector3.one;
                GetSprite<SpriteText>("label_tongbinum").transform.localScale = Vector3.one;
                GetSprite<UIButton>("dengjipanding").transform.localScale = Vector3.one;
                GetSprite<UIButton>("tongbipanding").transform.localScale = Vector3.one;
                GetSprite<UIButton>("shengji").transform.localScale = Vector3.one;
                GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.NORMAL);
            }



        }


    }
    /// <summary>
    /// Returns the protect general name from the last successful status reply, or null before any
    /// such reply.
    /// </summary>
    public string genName()
    {
        return generalName;
    }
    /// <summary>
    /// Rebuilds the labels and button states from the shared government and users records; Update
    /// calls it every frame, and the status and protect replies call it right after changing those
    /// records.
    /// </summary>
    public void SetGovernmentState()
    {
        GetSprite<SpriteText>("label_userid").Text = "门牌号: " + GamePlayer.Instance.government.user_id.ToString();
        GetSprite<SpriteText>("label_dengjiPanding").Text = GamePlayer.Instance.government.needUserLevel.ToString();
        GetSprite<SpriteText>("label_tongbiPanding").Text = GamePlayer.Instance.government.needCoin.ToString();
        GetSprite<SpriteText>("label_benjitongbi").Text = "本级官府每次可税收" + GamePlayer.Instance.government.curLevelCoin.ToString() + "铜币";
        GetSprite<SpriteText>("label_xiajitongbi").Text = "下级官府每次可税收" + GamePlayer.Instance.government.nextLevelCoin.ToString() + "铜币";
        // Only a positive freeCoinTimes shows shuishou; zero or a negative value shows jinbu
        // instead.
        if (GamePlayer.Instance.government.freeCoinTimes > 0)
        {
            GetSprite<UIButton>("jinbu").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("shuishou").transform.localScale = Vector3.one;
        }else
        {
            GetSprite<UIButton>("jinbu").transform.localScale = Vector3.one;
            GetSprite<UIButton>("shuishou").transform.localScale = Vector3.zero;
        }
        // This only disables shuishouGold; the button is enabled again only in the goldTimes > 0
        // branch below.
        if((GamePlayer.Instance.government.freeCoinTimes == 0 && GamePlayer.Instance.government.goldTimes == 0))
        {
            GetSprite<UIButton>("shuishouGold").GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
        // Four cases: freeCoinTimes above 0 shows the free count, below 0 shows the gold text, and
        // 0 falls through to goldTimes, which either shows the gold count or reports that all tax
        // uses are spent.
        if (GamePlayer.Instance.government.freeCoinTimes != 0)
        {
            GetSprite<SpriteText>("label_shoucount").transform.localScale = Vector3.one;
            if (GamePlayer.Instance.government.freeCoinTimes > 0)
            {
                
                GetSprite<SpriteText>("label_shoushui").Text = "当前剩余税收次数";


                GetSprite<SpriteText>("label_shoushuitime").transform.localScale = Vector3.one;
                GetSprite<SpriteText>("label_shoushuitime").Text = "距离下一次税收还有";
                GetSprite<SpriteText>("label_shoutime").transform.localScale = Vector3.one;

                GetSprite<UIButton>("shuishouGold").transform.localScale = Vector3.zero;

                // For example, freeCoinTimes 3 and freeCoinMax 5 display "3/5".
                GetSprite<SpriteText>("label_shoucount").Text = GamePlayer.Instance.government.freeCoinTimes.ToString() + "/" + GamePlayer.Instance.government.freeCoinMax.ToString();
            }
            else
            {
                // Reached only when freeCoinTimes is negative; label_shoucount stays visible here
                // but its text is not updated.
                GetSprite<SpriteText>("label_shoushui").Text = "当前可以元宝税收次数";

                GetSprite<SpriteText>("label_shoushuitime").transform.localScale = Vector3.zero;
                GetSprite<SpriteText>("label_shoushuitime").Text = "可以利用元宝增加税收";
                GetSprite<SpriteText>("label_shoutime").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("shuishou").transform.localScale = Vector3.zero;
            }
        }else
        {
            GetSprite<SpriteText>("label_shoucount").transform.localScale = Vector3.one;
            // With goldTimes 2 and goldMax 5, the count reads "2/5" and the gold tax button is
            // shown and enabled.
            if (GamePlayer.Instance.government.goldTimes > 0)
            {
                GetSprite<SpriteText>("label_shoushui").Text = "当前可以元宝税收次数";
                GetSprite<SpriteText>("label_shoushuitime").transform.localScale = Vector3.one;
                GetSprite<SpriteText>("label_shoushuitime").Text = "可以利用元宝增加税收" + GamePlayer.Instance.government.curLevelCoin.ToString() + "铜钱";
                GetSprite<UIButton>("shuishou").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("shuishouGold").transform.localScale = Vector3.one;
                GetSprite<UIButton>("shuishouGold").GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.NORMAL);
                GetSprite<SpriteText>("label_shoutime").transform.localScale = Vector3.zero;
                GetSprite<SpriteText>("label_shoucount").Text = GamePlayer.Instance.government.goldTimes.ToString() + "/" + GamePlayer.Instance.government.goldMax.ToString();
            }
            else
            {
                // Both counters are 0, so the tax labels and count hide and the gold button is
                // disabled.
                GetSprite<SpriteText>("label_shoushui").Text = "今日所有税收次数已用完";
                GetSprite<UIButton>("shuishouGold").GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.DISABLED);
                GetSprite<SpriteText>("label_shoutime").transform.localScale = Vector3.zero;
                GetSprite<SpriteText>("label_shoushuitime").transform.localScale = Vector3.zero;
                GetSprite<SpriteText>("label_shoucount").transform.localScale = Vector3.zero;
                GetSprite<SpriteText>("label_shoushuitime").Text = string.Empty;
            }
        }


        // The two requirement buttons are enabled separately: level meets needUserLevel for one,
        // and coin_num meets needCoin for the other.
        GetSprite<UIButton>("dengjipanding").SetControlState(GamePlayer.Instance.users.level >= GamePlayer.Instance.government.needUserLevel? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);
        GetSprite<UIButton>("tongbipanding").SetControlState(GamePlayer.Instance.users.coin_num >= GamePlayer.Instance.government.needCoin? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);

        // shengji is enabled only when both requirements hold; Update recomputes the same
        // condition whenever no upgrade countdown is running.
        if(GamePlayer.Instance.users.coin_num >= GamePlayer.Instance.government.needCoin && GamePlayer.Instance.users.level >= GamePlayer.Instance.government.needUserLevel)
        {
            GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
        else
        {
            GetSprite<UIButton>("shengji").transform.localScale = Vector3.one;
            GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
    }
    #endregion


    /// <summary>
    /// Opens the general chooser under the name "UIWuJiang" and points its chuzheng button at
    /// SendFankangMsg.
    /// </summary>
    private void OnFankang()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Load("UIWuJiang");
        GetSprite<UIForWuJiang>("UIWuJiang").Initialize();
        GetSprite<UIForWuJiang>("UIWuJiang").SetParent(this);
        GetSprite<UIForWuJiang>("UIWuJiang").SetWuJiangKaButton("chuzheng", this, "SendFankangMsg");
    }

    private void SendFankangMsg()
    {
        // Sends the resist request with the general currently picked in the chooser loaded by
        // OnFankang.
        gamelogic.SendMsg(new NetGovernment.GetCurResist(this, GetSprite<UIForWuJiang>("UIWuJiang").curChuZhengGenId));
    }

    /// <summary>
    /// On success, stores the battle results in GamePlayer and loads the Battle scene; on failure,
    /// reasons 5, 2 and 3 each show a message, and any other reason shows nothing.
    /// </summary>
    public void RecvNetGovernment_Resist(NetGovernment.GetCurResist netAnalysis)
    {
        if(netAnalysis.flag == 1)
        {
            GamePlayer.Instance.goverFight = true;
            GamePlayer.Instance.goverExp = netAnalysis.userExp;
            GamePlayer.Instance.lineupGover = netAnalysis.lineupName;
            GamePlayer.Instance.goverdeaSol = netAnalysis.dealSol;
            GamePlayer.Instance.goverinjuredSol = netAnalysis.injured_num;
            GamePlayer.Instance.goverFightWinType = netAnalysis.winType;

            // Later status replies use this value for the protection countdown text on the fight
            // label.
            GamePlayer.Instance.users.freeTimeGov = netAnalysis.freeTime;


            SencesContral.Instance.LoadSence("Battle", null, true);
        }else
        {
            if(netAnalysis.reason == 5)
            {
                GMLog.CreatGMLog("官府无人，请刷新游戏!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            if (netAnalysis.reason == 2)
            {
                GMLog.CreatGMLog("兵数不足,请补充兵力!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            //体力
            if (netAnalysis.reason == 3)
            {
                GMLog.CreatGMLog("武将的体力不足", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }
    }

    /// <summary>
    /// On success, sets the upgrading flag inside status: 0 becomes 1 and any other value becomes
    /// 3, so taxing-only status 2 becomes 3. It then stores the new deadline and coin count, and
    /// closes the parent panel.
    /// </summary>
    public void RecvNetGovernment_RaiseLevel(NetGovernment.RaiseLevel netAnalysis)
    {
        if(netAnalysis.flag == 1)
        {
            if(GamePlayer.Instance.government.status == 0)
            {
                GamePlayer.Instance.government.status = 1;
            }else
            {
                GamePlayer.Instance.government.status = 3;
            }
            // Same deadline conversion as in the status reply: remaining seconds are added to
            // realtimeSinceStartup.
            GamePlayer.Instance.government.cd_time = netAnalysis.needTime + Time.realtimeSinceStartup;
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            // Refreshes the main UI labels so the new coin count shows at once.
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            GetSprite<SpriteText>("label_shengqitime").transform.localScale = Vector3.zero;
            ((UIForGovernment)uiParent).PClose();
        }else
        {
            // Here the reason value is passed directly to the message log as its text.
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    /// <summary>
    /// Requests a fresh status; if the upgrade deadline is still ahead, it immediately swaps
    /// shengji for jiaxushengji without waiting for the reply.
    /// </summary>
    public void SendMsg()
    {
        ((MainForMyCountry)gamelogic).SendMsg(new NetGovernment.GetCurStatus(this));
        if (GamePlayer.Instance.government.cd_time > Time.realtimeSinceStartup)
        {
            GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.one;
        }
    }

    #region 帧更新

    /// <summary>
    /// Runs every frame. It refreshes state, shows the stationed general or its absence, counts
    /// down the tax timer while goverShuishou is 1, and counts down or settles the upgrade buttons.
    /// </summary>
    void Update()
    {
        SetGovernmentState();

        // An empty name shows zhufang and hides chefang and the 3D picture; any other value, null
        // included, shows chefang and the picture with the name.
        if (generalName == string.Empty)
        {
            GetSprite<SpriteText>("label_wujiang").Text = "驻防武将: 无";
            this.GetSprite<UIButton>("zhufang").transform.localScale = Vector3.one;
            this.GetSprite<UIButton>("chefang").transform.localScale = Vector3.zero;
            GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GF/GuanfuPic").transform.localScale = Vector3.zero;
            GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GF/GuanfuPic/guanfuName").transform.localScale = Vector3.zero;
        }
        else
        {
            this.GetSprite<UIButton>("zhufang").transform.localScale = Vector3.zero;
            this.GetSprite<UIButton>("chefang").transform.localScale = Vector3.one;
            GetSprite<SpriteText>("label_wujiang").Text = "驻防武将: " + GamePlayer.Instance.users.generalName;
            GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GF/GuanfuPic").transform.localScale = Vector3.one;
            GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GF/GuanfuPic/guanfuName").transform.localScale = Vector3.one;
            GUIUtils.SetNameLabel(((Transform)GameObject.Find("3DLabelForMyCountry/3DLabelCamera/GF/GuanfuPic/guanfuName").transform).GetComponent<SpriteText>(), GamePlayer.Instance.users.generalName, 65);
        }

        // Only active while goverShuishou is 1. Between finish_time and finish_time + 1, the
        // remaining time casts to 0, so the label shows "00:00:00" for up to a second before
        // expiry.
        if(goverShuishou == 1)
        {
            if(GamePlayer.Instance.government.finish_time + 1>Time.realtimeSinceStartup)
            {
                GetSprite<SpriteText>("label_shoutime").Text = FormatTime((int)(GamePlayer.Instance.government.finish_time - Time.realtimeSinceStartup));

                this.GetSprite<UIButton>("shuishou").transform.localScale = Vector3.one;

            }else
            {
                // Moving to 2 stops this block, so the notice and PClose run only once.
                goverShuishou = 2;
                GetSprite<SpriteText>("label_shoutime").Text = string.Empty;
                this.GetSprite<UIButton>("shuishou").transform.localScale = Vector3.zero;
                GMLog.CreatGMLog("可以收取您官府上的税金了!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
                ((UIForGovernment)uiParent).PClose();
            }
            
        }

        // While the upgrade deadline is ahead, the label shows "升级中" with the remaining time; for
        // example, 3725 seconds left reads 01:02:05.
        if(GamePlayer.Instance.government.cd_time > Time.realtimeSinceStartup)
        {
            GetSprite<SpriteText>("label_shengqitime").Text = "升级中" + FormatTime((int)(GamePlayer.Instance.government.cd_time - Time.realtimeSinceStartup));
        }else
        {

            GetSprite<SpriteText>("label_shengqitime").Text = string.Empty;
            // At max level, both upgrade buttons stay hidden once the countdown is over.
            if (lvMax)
            {
                GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.zero;

            }
            else
            {
                GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("shengji").transform.localScale = Vector3.one;
                // After the countdown, shengji is shown and enabled only if both level and coin
                // requirements hold.
                if (GamePlayer.Instance.users.level < GamePlayer.Instance.government.needUserLevel||GamePlayer.Instance.users.coin_num < GamePlayer.Instance.government.needCoin)
                {
                    GetSprite<UIButton>("shengji").transform.localScale = Vector3.one;
                    GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                }
                else
                {
                    GetSprite<UIButton>("shengji").transform.localScale = Vector3.one;
                    GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.NORMAL);
                }
            }
        }

    }
    #endregion

    /// <summary>
    /// Sets the head texture from users.generalPic before its single yield, so all the work happens
    /// on the frame it starts.
    /// </summary>
    private IEnumerator SetNaoDai()
    {
        GUIUtils.SetHeadTexture(btnPic.gameObject, GamePlayer.Instance.users.generalPic);
        yield return null;
    }

    #region 工具
    /// <summary>
    /// Formats seconds as zero-padded HH:MM:SS with hours not capped: 3725 gives 01:02:05, 90000
    /// gives 25:00:00, and 0 or any negative value gives 00:00:00.
    /// </summary>
    private string FormatTime(int time)
    {

        if (time <= 0)
        {
            return "00:00:00";
        }

        return (time / 3600 >= 10 ? (time / 3600).ToString() : "0" + (time / 3600).ToString()) + ":" + (time % 3600 / 60 >= 10 ? (time % 3600 / 60).ToString() : "0" + (time % 3600 / 60).ToString()) + ":" + (time % 60 >= 10 ? (time % 60).ToString() : "0" + (time % 60).ToString());
    }

    /// <summary>
    /// Opens the general info panel for otherGenID and hides that panel's jiegu button.
    /// </summary>
    private void OnZhencha()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        
        Load("UIForWuJiangXinXi");
        GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").Initialize();
        GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").SetParent(this);
        GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").SendInitMsg(otherGenID);
        GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").GetSprite<UIButton>("jiegu").transform.localScale = Vector3.zero;
    }


    /// <summary>
    /// Loads the chooser under the name "wujiang", separate from the "UIWuJiang" instance OnFankang
    /// uses, and points chuzheng at DoZhuFang.
    /// </summary>
    private void OnZhuFang()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");

        Load("UIWuJiang", "wujiang");
        GetSprite<CLUIBase>("wujiang").Initialize();
        GetSprite<UIForWuJiang>("wujiang").SetWuJiangKaButton("chuzheng", this, "DoZhuFang");
    }

    private void DoZhuFang()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // Stores the chosen id in generalID before building the protect request, which receives
        // this object.
        generalID = GetSprite<UIForWuJiang>("wujiang").curChuZhengGenId;
        ((MainForMyCountry)gamelogic).SendMsg(new NetGovernment.ProtectGovernment(this));
    }

    /// <summary>
    /// On success, copies soldiers, coin and general into shared state. An empty picture means no
    /// general is stationed, giving protect_status 0 and chefangGover 3; otherwise it sets 1 and 0
    /// and applies the picture. Among failures, only reason 1 shows a message.
    /// </summary>
    public void RecvNetGovernment_Protect(NetGovernment.ProtectGovernment netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.sol_num = netAnalysis.curSol; 
            GamePlayer.Instance.government.curLevelCoin = netAnalysis.curLevelCoin;
            GamePlayer.Instance.users.generalName = netAnalysis.protectGeneralName;
            GamePlayer.Instance.users.generalPic = netAnalysis.protectGeneralPic;

            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            if(GamePlayer.Instance.users.generalPic == string.Empty)
            {
                GamePlayer.Instance.government.protect_status = 0;
                GamePlayer.Instance.users.chefangGover = 3;
            }
            else
            {
                GamePlayer.Instance.government.protect_status = 1;
                GamePlayer.Instance.users.chefangGover = 0;
                GUIUtils.SetButtonTexture(btnPic, netAnalysis.protectGeneralPic);
            }
            SetGovernmentState();
            ((UIForGovernment)uiParent).PClose();
        }
        else
        {
            if (netAnalysis.reason == 1)
            {
                GMLog.CreatGMLog("自己官府换将,士兵数不足", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }
    }


    /// <summary>
    /// Finds the object tagged UIMain and calls CloseAll on its UIMainForMyCountry; it does nothing
    /// if either the object or the component is missing.
    /// </summary>
    private void CloseUIMainPanel()
    {
        GameObject ga = GameObject.FindWithTag("UIMain");
        if (ga != null)
        {
            UIMainForMyCountry main = ga.GetComponent<UIMainForMyCountry>();
            if (main != null)
            {
                main.CloseAll();
            }
        }
    }

    /// <summary>
    /// Same chooser flow as OnZhuFang, but chuzheng calls DoCheFang.
    /// </summary>
    private void OnCheFang()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");

        Load("UIWuJiang", "wujiang");
        GetSprite<CLUIBase>("wujiang").Initialize();
        GetSprite<UIForWuJiang>("wujiang").SetWuJiangKaButton("chuzheng", this, "DoCheFang");
    }

    private void DoCheFang()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // Records the chosen general before sending the unprotect request.
        generalID = GetSprite<UIForWuJiang>("wujiang").curChuZhengGenId;
        ((MainForMyCountry)gamelogic).SendMsg(new NetGovernment.UnProtectGovernment(this));
    }

    /// <summary>
    /// Acts only on success and only when the reply's userid matches the current user: it reports
    /// the experience gained, hides the 3D picture and name, updates soldiers, and destroys
    /// curChildPanel.
    /// </summary>
    public void RecvNetGovernment_UnProtect(NetGovernment.UnProtectGovernment netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            if (netAnalysis.userid == GamePlayer.Instance.users.id)
            {
                GMLog.CreatGMLog("撤防成功，武将" + netAnalysis.genName.ToString() + "获得经验" + netAnalysis.getExp, CLUILabel.Enum_NormalColor.Huang, 0.2f);
                btnPic.transform.localScale = Vector3.zero;
                btnName.transform.localScale = Vector3.zero;
                GamePlayer.Instance.users.sol_num = netAnalysis.curSol;
                GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
                Destroy(curChildPanel.gameObject);
            }
        }

    }


    #endregion

    #region 官府上的消息

    /// <summary>
    /// Opens the "msg" dialog from ItemResource with setMsgState(true) before Initialize.
    /// </summary>
    private void OnJinBu()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");

        Load<UIForGovernMsg>("ItemResource", "msg");
        GetSprite<UIForGovernMsg>("msg").setMsgState(true);
        GetSprite<UIForGovernMsg>("msg").Initialize();
        GetSprite<UIForGovernMsg>("msg").SetUIForMsg();
    }

    /// <summary>
    /// Opens the same dialog as OnJinBu, with the same true state.
    /// </summary>
    private void OnShuiShou()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");


        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Load<UIForGovernMsg>("ItemResource", "msg");
        GetSprite<UIForGovernMsg>("msg").setMsgState(true);
        GetSprite<UIForGovernMsg>("msg").Initialize();
        GetSprite<UIForGovernMsg>("msg").SetUIForMsg();
    }

    /// <summary>
    /// Opens the same dialog as OnJinBu, with the same true state.
    /// </summary>
    private void OnShuishouGold()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");

        Load<UIForGovernMsg>("ItemResource", "msg");
        GetSprite<UIForGovernMsg>("msg").setMsgState(true);
        GetSprite<UIForGovernMsg>("msg").Initialize();
        GetSprite<UIForGovernMsg>("msg").SetUIForMsg();
    }

    /// <summary>
    /// The only handler that calls setMsgState(false) before opening the dialog.
    /// </summary>
    private void OnJiaXuShengJi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Load<UIForGovernMsg>("ItemResource", "msg");
        GetSprite<UIForGovernMsg>("msg").setMsgState(false);
        GetSprite<UIForGovernMsg>("msg").Initialize();
        GetSprite<UIForGovernMsg>("msg").SetUIForMsg();
    }

    /// <summary>
    /// Sends the level-up request with the argument 1; the reply is handled in
    /// RecvNetGovernment_RaiseLevel.
    /// </summary>
    private void OnShengJi()
    {
        ((MainForMyCountry)gamelogic).SendMsg(new NetGovernment.RaiseLevel(this, 1));
    }

    #endregion
}
