/*
 * Shows the player's profile panel and handles its buttons. Initialize wires six buttons to
 * handlers by method name, hides both VIP items and sends a selectMaster request.
 * RecvNetGuanzhi_selectMaster then fills the labels, head image, camp, progress bar and VIP icons
 * from the reply and the local GamePlayer state. Most buttons load a child group listed in
 * resources() and initialize it. A camp change goes out through Querenguanhuan as a ChangeCamp
 * request. When that reply succeeds, the panel updates the player's gold and camp, refreshes the
 * main UI and sends selectMaster again so it redraws itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIForWanjiaxinxi : CLUIGroup
{
    private const int m_nVIP_0 = 0;
    private const int m_nVIP_1 = 1;
    private const int m_nVIP_2 = 2;
    private const int m_nVIP_3 = 3;
    private const int m_nVIP_4 = 4;
    private const int m_nVIP_5 = 5;
    private const int m_nVIP_6 = 6;
    private const int m_nVIP_7 = 7;
    private const int m_nVIP_8 = 8;
    private const int m_nVIP_9 = 9;
    /// <summary>
    /// Each semicolon-terminated row gives a name, a path and a component type. Every button,
    /// label, bar and VIP item key passed to GetSprite in this class appears here as a first field.
    /// </summary>
    protected override string sprites()
    {
        return @"
		Btn_Chakan,						Btn_Chakan,						Button;
		Btn_ChakanVIPtequan,			Btn_ChakanVIPtequan,			Button;
		Btn_Chongzhi,					Btn_Chongzhi,					Button;
		Btn_Genghuan,					Btn_Genghuan,					Button;
		Btn_Touxiang,					Btn_Touxiang,					Button;
		Btn_Tuichu,						Btn_Tuichu,						Button;
		Label_Bingli,					Label_Bingli,					Label;
		Label_Chongzhi_X_shengji,		Label_Chongzhi_X_shengji,		Label;
		Label_Keshengji,				Label_Keshengji,				Label;
		Label_Guanzhi,					Label_Guanzhi,					Label;
		Label_ID,						Label_ID,						Label;
		Label_Jingjichangpaiming,		Label_Jingjichangpaiming,		Label;
		Label_Juntuanzhengbapaiming,	Label_Juntuanzhengbapaiming,	Label;
		Label_Liangcao,					Label_Liangcao,					Label;
		Label_Lianxidenglutianshu,		Label_Lianxidenglutianshu,		Label;
		Label_Qufu,						Label_Qufu,						Label;
		Label_Qunyinghuipaiming,		Label_Qunyinghuipaiming,		Label;
		Label_Renkou,					Label_Renkou,					Label;
		Label_Tongqian,					Label_Tongqian,					Label;
		Label_Wanjiamingzi,				Label_Wanjiamingzi,				Label;
		Label_Yuanbaoshu,				Label_Yuanbaoshu,				Label;
		Label_Zhangong,					Label_Zhangong,					Label;
		Label_Zhenying,					Label_Zhenying,					Label;
		Label_UserLV,					Label_UserLV,					Label;
		Pro_Jingyantiao,				Pro_Jingyantiao,				ProgressBar;
		VIPdengjiItem_1,				VIPdengjiItem_1,				Item;				
		VIPdengjiItem_2,				VIPdengjiItem_2,				Item;	
		";

    }

    /// <summary>
    /// These rows name prefab paths for child groups. The button handlers call Load with a
    /// first-field name, then fetch the loaded group with GetSprite under that same name.
    /// </summary>
    protected override string resources()
    {
        return @"
		UIForGuanzhi,					UIPrefabs/UIForGuanzhi,										Group;
		UIForVIP,						UIPrefabs/UIForVIP/UIForVIP,								Group;
		GenghuanzhenyingtishiGroup,		UIPrefabs/UIForWanjiaxinxi/GenghuanzhenyingtishiGroup,		Group;
		UIForPay,						UIPrefabs/UIForPay,											Group;
		";
    }

    /// <summary>
    /// Base initialization runs first so that the GetSprite lookups used by InitButton and InitItem
    /// are available. The data request is sent last, after every control it fills has been set up.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        InitItem();
        // The += shifts the panel 20 units along negative z from wherever it already is, so each
        // extra Initialize call adds another shift.
        transform.localPosition += new Vector3(0, 0, -20);
        // The panel passes itself as the receiver, and the reply arrives in
        // RecvNetGuanzhi_selectMaster.
        gamelogic.SendMsg(new NetGuanzhi.selectMaster(this));
    }
    /// <summary>
    /// Handlers are bound by method-name strings, so renaming an OnBtn_ method without updating the
    /// matching string here silently unbinds that button.
    /// </summary>
    void InitButton()
    {
        GetSprite<UIButton>("Btn_Chakan").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Chakan").methodToInvoke = "OnBtn_Chakan";

        GetSprite<UIButton>("Btn_ChakanVIPtequan").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_ChakanVIPtequan").methodToInvoke = "OnBtn_ChakanVIPtequan";

        GetSprite<UIButton>("Btn_Chongzhi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Chongzhi").methodToInvoke = "OnBtn_Chongzhi";

        GetSprite<UIButton>("Btn_Genghuan").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Genghuan").methodToInvoke = "OnBtn_Genghuan";

        GetSprite<UIButton>("Btn_Touxiang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Touxiang").methodToInvoke = "OnBtn_Touxiang";

        GetSprite<UIButton>("Btn_Tuichu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Tuichu").methodToInvoke = "OnBtn_Tuichu";
    }
    /// <summary>
    /// Both VIP items start with every sprite hidden. Afterwards only the one sprite chosen by the
    /// selectMaster reply becomes visible in each.
    /// </summary>
    void InitItem()
    {
        GetSprite<CLUIItem>("VIPdengjiItem_1").SetParent(this);
        GetSprite<CLUIItem>("VIPdengjiItem_1").Initialize();
        GetSprite<CLUIItem>("VIPdengjiItem_1").HideAllSprite();

        GetSprite<CLUIItem>("VIPdengjiItem_2").SetParent(this);
        GetSprite<CLUIItem>("VIPdengjiItem_2").Initialize();;
        GetSprite<CLUIItem>("VIPdengjiItem_2").HideAllSprite();;
    }


    #region 协议回调  NetGuanzhi.selectMaster
    /// <summary>
    /// The panel is filled only when flag is 1. Any other flag leaves every label as it was.
    /// </summary>
    public void RecvNetGuanzhi_selectMaster(NetGuanzhi.selectMaster netAnaysis)
    {
        if (netAnaysis.flag == 1)
        {
            // Level and name come from the locally cached player, not from the reply.
            GetSprite<SpriteText>("Label_UserLV").Text = GamePlayer.Instance.users.level.ToString();        //等级
            GUIUtils.SetNameLabel(GetSprite<SpriteText>("Label_Wanjiamingzi"), GamePlayer.Instance.users.name, 150.0f);
            // This is the default upgrade hint. The VIP 9 branch below overwrites it with the
            // max-level message.
            GetSprite<SpriteText>("Label_Chongzhi_X_shengji").Text = "再充值" + netAnaysis.needgold.ToString() + "元宝";
            GetSprite<SpriteText>("Label_Yuanbaoshu").Text = netAnaysis.GoldNum.ToString();
            GetSprite<SpriteText>("Label_ID").Text = "ID:" + netAnaysis.UserId.ToString();
            GetSprite<SpriteText>("Label_Qufu").Text = "区服:" + netAnaysis.servername;
            StartCoroutine(Yield_Head(GetSprite<UIButton>("Btn_Touxiang").gameObject));
            // Camp 0 and 1 show the change button, while camp 2 hides it by scaling it to zero.
            // Any other value leaves both the camp label and the button untouched.
            if (netAnaysis.Camp == 0) { 
                GetSprite<SpriteText>("Label_Zhenying").Text = "阵营:龙";
                GetSprite<UIButton>("Btn_Genghuan").transform.localScale = Vector3.one;
            }
            else if (netAnaysis.Camp == 1) { 
                GetSprite<SpriteText>("Label_Zhenying").Text = "阵营:虎";
                GetSprite<UIButton>("Btn_Genghuan").transform.localScale = Vector3.one;
            }
            else if (netAnaysis.Camp == 2) { 
                GetSprite<SpriteText>("Label_Zhenying").Text = "阵营:无";
                GetSprite<UIButton>("Btn_Genghuan").transform.localScale = Vector3.zero;
            }
            GetSprite<SpriteText>("Label_Guanzhi").Text = "官职:" + netAnaysis.name;
            GetSprite<SpriteText>("Label_Liangcao").Text = "粮草:" + netAnaysis.FoodNum.ToString();
            GetSprite<SpriteText>("Label_Tongqian").Text = "铜钱:" + netAnaysis.CoinNum.ToString();
            GetSprite<SpriteText>("Label_Zhangong").Text = "战功:" + netAnaysis.WorkNum.ToString();
            GetSprite<SpriteText>("Label_Bingli").Text = "兵力:" + netAnaysis.SolNum.ToString();
            GetSprite<SpriteText>("Label_Renkou").Text = "人口:" + netAnaysis.PopNum.ToString();
            GetSprite<SpriteText>("Label_Lianxidenglutianshu").Text = "连续登陆天数:" + netAnaysis.LoginDays.ToString();
            GetSprite<SpriteText>("Label_Qunyinghuipaiming").Text = "群英会排名:" + netAnaysis.herosrank.ToString();
            GetSprite<SpriteText>("Label_Jingjichangpaiming").Text = "竞技场排名:" + netAnaysis.areanrank.ToString();
            GetSprite<SpriteText>("Label_Juntuanzhengbapaiming").Text = "军团争霸排名:" + netAnaysis.grouprank.ToString();
            // The bar fills as (glodneed - needgold) / glodneed; for example, glodneed 1000 and
            // needgold 250 give 0.75. The float cast keeps this from being integer division, and a
            // glodneed of 0 yields NaN or infinity.
            GetSprite<UIProgressBar>("Pro_Jingyantiao").Value = (netAnaysis.glodneed - netAnaysis.needgold)/(float)netAnaysis.glodneed;
            // The first VIP item shows the current level's sprite. A level outside 0–9 matches no
            // case, so the item stays hidden.
            switch (netAnaysis.viplevel)
            { 
                case 0:
                    GetSprite<CLUIItem>("VIPdengjiItem_1").ShowSprite("VIP_0", true);
                    break;
                case 1:
                    GetSprite<CLUIItem>("VIPdengjiItem_1").ShowSprite("VIP_1", true);
                    break;
                case 2:
                    GetSprite<CLUIItem>("VIPdengjiItem_1").ShowSprite("VIP_2", true);
                    break;
                case 3:
                    GetSprite<CLUIItem>("VIPdengjiItem_1").ShowSprite("VIP_3", true);
                    break;
                case 4:
                    GetSprite<CLUIItem>("VIPdengjiItem_1").ShowSprite("VIP_4", true);
                    break;
                case 5:
                    GetSprite<CLUIItem>("VIPdengjiItem_1").ShowSprite("VIP_5", true);
                    break;
                case 6:
                    GetSprite<CLUIItem>("VIPdengjiItem_1").ShowSprite("VIP_6", true);
                    break;
                case 7:
                    GetSprite<CLUIItem>("VIPdengjiItem_1").ShowSprite("VIP_7", true);
                    break;
                case 8:
                    GetSprite<CLUIItem>("VIPdengjiItem_1").ShowSprite("VIP_8", true);
                    break;
                case 9:
                    GetSprite<CLUIItem>("VIPdengjiItem_1").ShowSprite("VIP_9", true);
                    break;
            }
            // The second VIP item shows the level after the current one, so VIP 3 displays VIP_4.
            // At level 9 there is no next level: the item is hidden and the two labels are
            // rewritten to say the maximum has been reached.
            switch (netAnaysis.viplevel) 
            { 
                case 0:
                    GetSprite<CLUIItem>("VIPdengjiItem_2").ShowSprite("VIP_1", true);
                    break;
                case 1:
                    GetSprite<CLUIItem>("VIPdengjiItem_2").ShowSprite("VIP_2", true);
                    break;
                case 2:
                    GetSprite<CLUIItem>("VIPdengjiItem_2").ShowSprite("VIP_3", true);
                    break;
                case 3:
                    GetSprite<CLUIItem>("VIPdengjiItem_2").ShowSprite("VIP_4", true);
                    break;
                case 4:
                    GetSprite<CLUIItem>("VIPdengjiItem_2").ShowSprite("VIP_5", true);
                    break;
                case 5:
                    GetSprite<CLUIItem>("VIPdengjiItem_2").ShowSprite("VIP_6", true);
                    break;
                case 6:
                    GetSprite<CLUIItem>("VIPdengjiItem_2").ShowSprite("VIP_7", true);
                    break;
                case 7:
                    GetSprite<CLUIItem>("VIPdengjiItem_2").ShowSprite("VIP_8", true);
                    break;
                case 8:
                    GetSprite<CLUIItem>("VIPdengjiItem_2").ShowSprite("VIP_9", true);
                    break;
                case 9:                                 //VIP9
                    GetSprite<CLUIItem>("VIPdengjiItem_2").HideAllSprite();
                    GetSprite<SpriteText>("Label_Chongzhi_X_shengji").Text = "您当前已是";
                    GetSprite<SpriteText>("Label_Keshengji").Text = "最高VIP等级.";
                    break;
            }
        }
    }

    /// <summary>
    /// Unity runs a coroutine up to its first yield inside StartCoroutine, so the head texture is
    /// set immediately. The coroutine then just waits one frame and ends.
    /// </summary>
    IEnumerator Yield_Head(GameObject btn)
    {
        GUIUtils.SetHeadTexture(btn, GamePlayer.Instance.users.head);
        yield return null;
    }
    #endregion
    /// <summary>
    /// This loads the UIForGuanzhi group and initializes it as a child of this panel.
    /// </summary>
    void OnBtn_Chakan()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Load("UIForGuanzhi");
        GetSprite<UIForGuanzhi>("UIForGuanzhi").Initialize();
    }
    /// <summary>
    /// The group is initialized through its CLUIGroup view and then fetched again as UIForPay to
    /// call SetScript.
    /// </summary>
    void OnBtn_Chongzhi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Load("UIForPay");
        GetSprite<CLUIGroup>("UIForPay").Initialize();
        GetSprite<UIForPay>("UIForPay").SetScript(1);                             //代表打开玩家面板
    }
    /// <summary>
    /// Unity defers Destroy until the end of the frame, so uiParent can still be read on the next
    /// line. The cast throws if the grandparent is not a UIMainForMyCountry.
    /// </summary>
    void OnBtn_ChakanVIPtequan()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GameObject.Destroy(this.gameObject);
        ((UIMainForMyCountry)uiParent.uiParent).OnChongZi();
    }
    /// <summary>
    /// This opens the camp-change prompt group. Nothing is sent to the server until Querenguanhuan
    /// is called.
    /// </summary>
    public void OnBtn_Genghuan()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Load("GenghuanzhenyingtishiGroup");
        GetSprite<UIForGenghuanzhenyingtishiGroup>("GenghuanzhenyingtishiGroup").Initialize();
    }
    /// <summary>
    /// The reply to this request arrives in RecvNetGuanzhi_ChangeCamp on this panel.
    /// </summary>
    public void Querenguanhuan()
    {
        gamelogic.SendMsg(new NetGuanzhi.ChangeCamp(this));
    }

    #region ChangeCamp第二个协议
    /// <summary>
    /// A flag of 1 means success. Every other flag value is reported to the player as insufficient
    /// gold.
    /// </summary>
    public void RecvNetGuanzhi_ChangeCamp(NetGuanzhi.ChangeCamp netAnaysis)
    {
        if (netAnaysis.flag == 1)
        {
            GMLog.CreatGMLog("阵营更换成功.",CLUILabel.Enum_NormalColor.Huang,0.2f);
            // The cached player gold and camp are written before the main UI refresh calls below
            // run.
            GamePlayer.Instance.users.gold_num = netAnaysis.goldNum;
            GamePlayer.Instance.users.camp = netAnaysis.camp;
            // FindWithTag is called once per line here. If no object carries the UIMain tag, it
            // returns null and the GetComponent call throws.
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetZhenYing();
            // Sending a fresh selectMaster request redraws this panel from server data, which
            // updates the camp label and the change button's visibility.
            gamelogic.SendMsg(new NetGuanzhi.selectMaster(this));
        }
        else
        {
            GMLog.CreatGMLog("您的元宝数不足.",CLUILabel.Enum_NormalColor.Huang,0.2f);
        }
    }
    #endregion


    private void OnBtn_Tuichu()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GameObject.Destroy(this.gameObject);
    }

    /// <summary>
    /// This writes the gold count to the label, then destroys the panel at the end of the frame.
    /// </summary>
    public void SetYB(int nCurGold)
    {
        GetSprite<SpriteText>("Label_Yuanbaoshu").Text = nCurGold.ToString();
        GameObject.Destroy(this.gameObject);
    }
}
