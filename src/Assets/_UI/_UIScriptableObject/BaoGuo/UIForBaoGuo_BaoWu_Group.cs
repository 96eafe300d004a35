/*
 * Sell dialog for one bag entry. SetInfo takes the selected entry and a kind number: kinds 1, 3
 * and 4 use the item branch and kind 2 uses the equipment branch. It fills the labels and shows or
 * hides widgets by scaling them to one or zero. For item kinds the + and - buttons set a count,
 * stepping once per tap and repeating while held, and Show_Info keeps the count and total labels
 * in step. The sell button sends C_BaoGuo_Sell with this panel, and RevcNetBaoguo_C_BaoGuo_Sell
 * updates coins and the owning panels up the uiParent chain, then closes the dialog. Kind, entry
 * and reply are kept in fields, so SetInfo must run before any button or reply is handled.
 */
using System;
using UnityEngine;

//背包 包物 装备出售
public class UIForBaoGuo_BaoWu_Group : CLUIGroup
{
    /// <summary>
    /// Entry given to SetInfo. Its item fields are read for kinds 1, 3 and 4, and its equipment
    /// fields for kind 2.
    /// </summary>
    public NetBaoGuo.CSelect m_nNetAnalysis;
    /// <summary>
    /// Last sell reply, kept so Info_sell can read the remaining itemCount.
    /// </summary>
    public NetBaoGuo.C_BaoGuo_Sell m_nNetAnalysis_Sell;

    /// <summary>
    /// Starts at 1. OnJian never lets it go below 1, OnJia caps it at the entry's itemCount, and
    /// kind 2 pins it to 1.
    /// </summary>
    public int m_nGouMaiShu = 1;		//购买数
    /// <summary>
    /// Recomputed by Show_Info as unit price times m_nGouMaiShu.
    /// </summary>
    public int m_nZongJia;            //卖出总价
    /// <summary>
    /// Chooses the branch in SetInfo, Show_Info, OnJia, OnJian, the reply handler and Info_sell; 2
    /// is the equipment case.
    /// </summary>
    public int m_nKindID;             //菜单中Kind
    /// <summary>
    /// Sent unchanged in the sell message along with kind, count and m_nPageNo.
    /// </summary>
    public int m_nItemID;
    public int m_nPageNo;             //包含标记list中的项

    /// <summary>
    /// Copy of the entry's geneName. Show_ZhuangBei_On shows the sell and cancel buttons only when
    /// it is empty.
    /// </summary>
    public string str_nPutOn_ZhuangBei;
    /// <summary>
    /// Hold-to-repeat state shared by the + and - buttons. A PRESS clears it to arm the timer, and
    /// a TAP or any unhandled event sets it back to true.
    /// </summary>
    private bool IsFirstPress = true;
    /// <summary>
    /// Real time after which the next repeat step may fire. It is set half a second ahead on the
    /// first press, then 0.05 s ahead after each step.
    /// </summary>
    private float DeleyTime;
    /// <summary>
    /// Each row names a widget twice and gives its type. Every name this class passes to GetSprite
    /// appears here.
    /// </summary>
    protected override string sprites()
    {
        return @"
		+,				+,							Button;
		-,				-,							Button;
		guanbi,						guanbi,						Button;
		maichu_button,					maichu_button,				Button;
		maichujia_ming,					maichujia_ming,				Label;
		maichujia_zongjia,				maichujia_zongjia,			Label;
		miaoshu_ming,					miaoshu_ming,				Label;
		miaoshu_neirong,				miaoshu_neirong,			Label;
		quxiao_button,					quxiao_button,				Button;
		shuliang,						shuliang,					Label;
		zhuangbeiming,					zhuangbeiming,				Label;
		shurukuang,						shurukuang,					Button;
		xuqiudengji,					xuqiudengji,				Label;
		zhuangbeiwujiang,				zhuangbeiwujiang,			Label;
		qianghuazhuangbei,				qianghuazhuangbei,			Label;
		qianghuashangxian,				qianghuashangxian,			Label;
		queding,						queding,					Button;
		zhuangbeitu,					zhuangbeitu,				Button;
		zhuangbei_miaoshu,				zhuangbei_miaoshu,			Label;

		";
    }

    protected override string resources()
    {
        return @"
		";
    }

    #region 初始化

    public override void Initialize()
    {
        base.Initialize();

        // Hooks up the buttons, then moves the dialog to the x and y of the object tagged UIParent
        // while keeping its own z.
        InitButton();

        //坐标设置
        transform.position = new Vector3(GameObject.FindWithTag("UIParent").transform.position.x, GameObject.FindWithTag("UIParent").transform.position.y, transform.position.z);
    }

    /// <summary>
    /// + and - get raw input delegates so they can repeat while held. The other buttons call the
    /// named method on this object.
    /// </summary>
    private void InitButton()
    {
        GetSprite<UIButton>("+").SetInputDelegate(JiaInputDelegate);
        GetSprite<UIButton>("-").SetInputDelegate(JianInputDelegate);
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
        GetSprite<UIButton>("maichu_button").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("maichu_button").methodToInvoke = "OnMaichu_Button";
        GetSprite<UIButton>("quxiao_button").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("quxiao_button").methodToInvoke = "OnQuxiao_Button";
        GetSprite<UIButton>("shurukuang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shurukuang").methodToInvoke = "OnShuruKuang";
        GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("queding").methodToInvoke = "OnQueDing";
    }

    /// <summary>
    /// Turns + input into steps. A TAP steps once, and the first PRESS only arms the timer half a
    /// second ahead. After that, PRESS, NO_CHANGE or DRAG events step whenever the timer has passed
    /// and re-arm it 0.05 s ahead. For example, holding from t=0 gives the first step on the first
    /// event after t=0.5, then at most one step per 0.05 s.
    /// </summary>
    private void JiaInputDelegate(ref POINTER_INFO ptr)
    {
        switch (ptr.evt)
        {
            case POINTER_INFO.INPUT_EVENT.TAP:
                OnJia();
                // Resetting here makes the next hold start with the half-second wait again.
                IsFirstPress = true;
                break;
            case POINTER_INFO.INPUT_EVENT.NO_CHANGE:
            case POINTER_INFO.INPUT_EVENT.DRAG:
                if (!IsFirstPress)
                {
                    if (DeleyTime < Time.realtimeSinceStartup)
                    {
                        DeleyTime = Time.realtimeSinceStartup + 0.05f;
                        OnJia();
                    }
                }
                break;
            case POINTER_INFO.INPUT_EVENT.PRESS:
                if (IsFirstPress)
                {
                    DeleyTime = Time.realtimeSinceStartup + 0.5f;
                    IsFirstPress = false;
                }
                else
                {
                    if (DeleyTime < Time.realtimeSinceStartup)
                    {
                        DeleyTime = Time.realtimeSinceStartup + 0.05f;
                        OnJia();
                    }
                }
                break;
            // Any other event, such as a release, ends the repeat.
            default:
                IsFirstPress = true;
                break;
        }

    }

    /// <summary>
    /// Raises the count by one and redraws. At or above the cap the count is set to itemCount, so
    /// with itemCount 5 a count of 3 becomes 4 and 5 stays 5. Kind 2 always resets to 1.
    /// </summary>
    private void OnJia()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");

        if (m_nKindID == 2)
        {
            m_nGouMaiShu = 1;
        }
        else
        {
            if (m_nGouMaiShu >= m_nNetAnalysis.itemCount)
            {
                m_nGouMaiShu = m_nNetAnalysis.itemCount;
            }
            else
            {
                m_nGouMaiShu++;
            }
        }
        Show_Info();
    }

    /// <summary>
    /// Same hold-to-repeat scheme as JiaInputDelegate, sharing its IsFirstPress and DeleyTime, but
    /// stepping with OnJian.
    /// </summary>
    private void JianInputDelegate(ref POINTER_INFO ptr)
    {
        switch (ptr.evt)
        {
            case POINTER_INFO.INPUT_EVENT.TAP:
                OnJian();
                IsFirstPress = true;
                break;
            case POINTER_INFO.INPUT_EVENT.NO_CHANGE:
            case POINTER_INFO.INPUT_EVENT.DRAG:
                if (!IsFirstPress)
                {
                    if (DeleyTime < Time.realtimeSinceStartup)
                    {
                        DeleyTime = Time.realtimeSinceStartup + 0.05f;
                        OnJian();
                    }
                }
                break;
            case POINTER_INFO.INPUT_EVENT.PRESS:
                if (IsFirstPress)
                {
                    DeleyTime = Time.realtimeSinceStartup + 0.5f;
                    IsFirstPress = false;
                }
                else
                {
                    if (DeleyTime < Time.realtimeSinceStartup)
                    {
                        DeleyTime = Time.realtimeSinceStartup + 0.05f;
                        OnJian();
                    }
                }
                break;
            default:
                IsFirstPress = true;
                break;
        }
    }

    /// <summary>
    /// Lowers the count by one but never below 1: 3 becomes 2, 1 stays 1, and 0 or less is raised
    /// to 1. Kind 2 always resets to 1.
    /// </summary>
    private void OnJian()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");

        if (m_nKindID == 2)
        {
            m_nGouMaiShu = 1;
        }
        else
        {
            if (m_nGouMaiShu <= 1)
            {
                m_nGouMaiShu = 1;
            }
            else
            {
                m_nGouMaiShu--;
            }
        }
        Show_Info();
    }

    /// <summary>
    /// Total is unit price times count: equipment.price for kind 2, item.sell_price otherwise. For
    /// example, sell_price 30 and count 4 give 120. It reads m_nNetAnalysis, so SetInfo assigns
    /// that before calling here.
    /// </summary>
    private void Show_Info()
    {
        //zhuangbei
        if (m_nKindID == 2)
        {
            m_nZongJia = m_nNetAnalysis.equipment.price * m_nGouMaiShu;
        }
        else
        {
            m_nZongJia = m_nNetAnalysis.item.sell_price * m_nGouMaiShu;
        }

        GetSprite<CLUILabel>("shuliang").Text = m_nGouMaiShu.ToString();
        GetSprite<CLUILabel>("maichujia_zongjia").Text = m_nZongJia.ToString();
    }

    /// <summary>
    /// Closes the dialog without selling.
    /// </summary>
    private void OnGuanBi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Destroy(gameObject);
    }

    //是的 确认出售
    private void OnMaichu_Button()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // Passes this panel with kind, entry id, count and page. The dialog stays open here and is
        // closed by RevcNetBaoguo_C_BaoGuo_Sell.
        gamelogic.SendMsg(new NetBaoGuo.C_BaoGuo_Sell(this, m_nKindID, m_nItemID, m_nGouMaiShu, m_nPageNo));
    }
    //取消出售
    private void OnQuxiao_Button()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Destroy(gameObject);
    }

    /// <summary>
    /// Shown instead of the sell buttons when the entry has a geneName, and it only closes the
    /// dialog.
    /// </summary>
    private void OnQueDing()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Destroy(gameObject);
    }

    /// <summary>
    /// Fills the dialog for one entry. geneName, page, kind and id are stored before the switch.
    /// Kinds 1, 3 and 4 run identical item code and kind 2 runs equipment code; any other kind
    /// stores only those fields and leaves the labels untouched. Each branch assigns m_nNetAnalysis
    /// first because Show_Info and the colour methods read it.
    /// </summary>
    public void SetInfo(NetBaoGuo.CSelect netAnalysis, int nKind, int nPageNo, int nItemID)
    {
        str_nPutOn_ZhuangBei = netAnalysis.geneName;
        m_nPageNo = nPageNo;
        m_nKindID = nKind;
        m_nItemID = nItemID;
        switch (nKind)
        {
            case 1:
                m_nNetAnalysis = netAnalysis;
                // Item kinds show the count controls and hide the equipment-only labels.
                Hide_ZhuangBei_Info();
                GetSprite<CLUILabel>("zhuangbeiming").Text = netAnalysis.item.name;
                GetSprite<CLUILabel>("maichujia_ming").Text = "卖出价格：";
                GetSprite<CLUILabel>("miaoshu_ming").Text = "描述：";
                GetSprite<CLUILabel>("miaoshu_neirong").Text = netAnalysis.item.descr;
                GUIUtils.SetButtonTexture(GetSprite<UIButton>("zhuangbeitu"), netAnalysis.item.pic);
                // Draws the current count and its total, for example 1 times sell_price on a fresh
                // dialog.
                Show_Info();
                Show_ZhuangBei_On();
                BaoWu_Color();//包物颜色

                break;
            case 2:
                m_nNetAnalysis = netAnalysis;
                // Equipment hides the count controls, so the sale is always one piece, and shows
                // the four equipment labels.
                Show_ZhuangBei_Info();
                GetSprite<CLUILabel>("zhuangbeiming").Text = netAnalysis.equipment.name;
                GetSprite<CLUILabel>("maichujia_ming").Text = "卖出价格：";
                GetSprite<CLUILabel>("miaoshu_ming").Text = "描述：";
                // Description and equip_value are joined by two spaces.
                GetSprite<CLUILabel>("miaoshu_neirong").Text = netAnalysis.equipment.descr + "  " + netAnalysis.equipment.equip_value;
                GUIUtils.SetButtonTexture(GetSprite<UIButton>("zhuangbeitu"), netAnalysis.equipment.pic);
                Show_Info();
                Zhuangbeiming_ChangeColor();//打开名字框时改变颜色
                GetSprite<CLUILabel>("xuqiudengji").Text = "需求等级：" + netAnalysis.equipment.level_need;
                GetSprite<CLUILabel>("qianghuazhuangbei").Text = "强化等级：" + netAnalysis.equipment.level;
                GetSprite<CLUILabel>("qianghuashangxian").Text = "强化上限：" + netAnalysis.equipment.level_max;
                // An empty geneName gets fixed placeholder text; otherwise the name is appended to
                // the label.
                if (netAnalysis.geneName == string.Empty)
                {
                    GetSprite<CLUILabel>("zhuangbeiwujiang").Text = "装备武将： 无";

                }
                else
                {
                    GetSprite<CLUILabel>("zhuangbeiwujiang").Text = "装备武将：" + netAnalysis.geneName;
                }


                Show_ZhuangBei_On();
                // zhuangbei_miaoshu is written only when desc1 is non-empty, followed by
                // effect_val and a percent sign. Otherwise it keeps its previous text.
                if (!netAnalysis.desc1.Equals(string.Empty))
                {
                    GetSprite<CLUILabel>("zhuangbei_miaoshu").Text = netAnalysis.desc1 + " " + netAnalysis.equipment.effect_val + "%";
                }
                break;
            case 3:
                // Same steps as kind 1.
                m_nNetAnalysis = netAnalysis;
                Hide_ZhuangBei_Info();
                GetSprite<CLUILabel>("zhuangbeiming").Text = netAnalysis.item.name;
                GetSprite<CLUILabel>("maichujia_ming").Text = "卖出价格：";
                GetSprite<CLUILabel>("miaoshu_ming").Text = "描述：";
                GetSprite<CLUILabel>("miaoshu_neirong").Text = netAnalysis.item.descr;
                GUIUtils.SetButtonTexture(GetSprite<UIButton>("zhuangbeitu"), netAnalysis.item.pic);
                Show_Info();
                Show_ZhuangBei_On();
                BaoWu_Color();//包物颜色
                break;
            case 4:
                // Same steps as kind 1.
                m_nNetAnalysis = netAnalysis;
                Hide_ZhuangBei_Info();
                GetSprite<CLUILabel>("zhuangbeiming").Text = netAnalysis.item.name;
                GetSprite<CLUILabel>("maichujia_ming").Text = "卖出价格：";
                GetSprite<CLUILabel>("miaoshu_ming").Text = "描述：";
                GetSprite<CLUILabel>("miaoshu_neirong").Text = netAnalysis.item.descr;
                GUIUtils.SetButtonTexture(GetSprite<UIButton>("zhuangbeitu"), netAnalysis.item.pic);
                Show_Info();
                Show_ZhuangBei_On();
                BaoWu_Color();//包物颜色
                break;
        }
    }

    /// <summary>
    /// Handles the server reply to the sell message. On flag 1 it stores curCoin on the player and
    /// writes it to qianbishu on the UIForBaoGuo three parents up. It then refreshes the panels,
    /// logs the coins gained and closes. On flag 0, item kinds log a zero-count message and close.
    /// Other flag values do nothing.
    /// </summary>
    public void RevcNetBaoguo_C_BaoGuo_Sell(NetBaoGuo.C_BaoGuo_Sell netAnalysis)
    {
        // Stored before branching so Info_sell can read itemCount.
        m_nNetAnalysis_Sell = netAnalysis;
        if (netAnalysis.flag == 1)
        {
            switch (m_nKindID)
            {
                case 1:
                    // Item kinds also write the remaining itemCount to dengjishu on the direct
                    // parent and call Shuaxin_List on the list two parents up.
                    GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
                    ((UIForBaoGuo)uiParent.uiParent.uiParent).GetSprite<SpriteText>("qianbishu").Text = netAnalysis.curCoin.ToString();
                    ((GroupForBaoGuo)uiParent).GetSprite<SpriteText>("dengjishu").Text = netAnalysis.itemCount.ToString();
                    ((ListForBaoGuo)uiParent.uiParent).Shuaxin_List();
                    GMLog.CreatGMLog(m_nNetAnalysis.item.name + " 出售成功！获得铜币 ：" + netAnalysis.getCoin.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
                    // Unity's Destroy takes effect only after the current frame's update, so
                    // Info_sell still runs and can still reach uiParent.
                    Destroy(gameObject);
                    Info_sell();
                    break;
                case 2:
                    // Equipment reloads its whole page through OnZhuangbei1 instead of refreshing
                    // the list and count label.
                    GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
                    ((UIForBaoGuo)uiParent.uiParent.uiParent).GetSprite<SpriteText>("qianbishu").Text = netAnalysis.curCoin.ToString();
                    ((UIForBaoGuo)uiParent.uiParent.uiParent).OnZhuangbei1();
                    GMLog.CreatGMLog(m_nNetAnalysis.equipment.name + " 出售成功！获得铜币 ：" + netAnalysis.getCoin.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
                    Destroy(gameObject);
                    break;
                case 3:
                    // Same as kind 1, but the top bar is updated before the list refresh.
                    GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
                    ((UIForBaoGuo)uiParent.uiParent.uiParent).GetSprite<SpriteText>("qianbishu").Text = netAnalysis.curCoin.ToString();
                    ((GroupForBaoGuo)uiParent).GetSprite<SpriteText>("dengjishu").Text = netAnalysis.itemCount.ToString();
                    GMLog.CreatGMLog(m_nNetAnalysis.item.name + " 出售成功！获得铜币 ：" + netAnalysis.getCoin.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
                    ((ListForBaoGuo)uiParent.uiParent).Shuaxin_List();
                    Destroy(gameObject);
                    Info_sell();
                    break;
                case 4:
                    GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
                    ((UIForBaoGuo)uiParent.uiParent.uiParent).GetSprite<SpriteText>("qianbishu").Text = netAnalysis.curCoin.ToString();
                    ((GroupForBaoGuo)uiParent).GetSprite<SpriteText>("dengjishu").Text = netAnalysis.itemCount.ToString();
                    ((ListForBaoGuo)uiParent.uiParent).Shuaxin_List();
                    GMLog.CreatGMLog(m_nNetAnalysis.item.name + " 出售成功！获得铜币 ：" + netAnalysis.getCoin.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
                    Destroy(gameObject);
                    Info_sell();
                    break;
            }
        }
        else if (netAnalysis.flag == 0)
        {
            switch (m_nKindID)
            {
                case 1:
                    GMLog.CreatGMLog("您的物品数量为 0", CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    Destroy(gameObject);
                    break;
                // For equipment a flag 0 reply leaves the dialog open and logs nothing.
                case 2:

                    break;
                case 3:
                    GMLog.CreatGMLog("您的物品数量为 0", CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    Destroy(gameObject);
                    break;
                case 4:
                    GMLog.CreatGMLog("您的物品数量为 0", CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    Destroy(gameObject);
                    break;
            }
        }
    }

    //装备出售时显示
    private void Show_ZhuangBei_Info()
    {
        // Scale zero hides a widget and scale one shows it. Here the count controls disappear and
        // the four equipment labels appear, while zhuangbei_miaoshu keeps its scale.
        GetSprite<UIButton>("+").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("-").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("shurukuang").transform.localScale = Vector3.zero;
        GetSprite<CLUILabel>("shuliang").transform.localScale = Vector3.zero;
        GetSprite<CLUILabel>("xuqiudengji").transform.localScale = Vector3.one;
        GetSprite<CLUILabel>("zhuangbeiwujiang").transform.localScale = Vector3.one;
        GetSprite<CLUILabel>("qianghuazhuangbei").transform.localScale = Vector3.one;
        GetSprite<CLUILabel>("qianghuashangxian").transform.localScale = Vector3.one;
    }
    //包物出售时显示
    private void Hide_ZhuangBei_Info()
    {
        // The reverse for item kinds, which also hides zhuangbei_miaoshu.
        GetSprite<UIButton>("+").transform.localScale = Vector3.one;
        GetSprite<UIButton>("-").transform.localScale = Vector3.one;
        GetSprite<UIButton>("shurukuang").transform.localScale = Vector3.one;
        GetSprite<CLUILabel>("shuliang").transform.localScale = Vector3.one;
        GetSprite<CLUILabel>("zhuangbei_miaoshu").transform.localScale = Vector3.zero;
        GetSprite<CLUILabel>("xuqiudengji").transform.localScale = Vector3.zero;
        GetSprite<CLUILabel>("zhuangbeiwujiang").transform.localScale = Vector3.zero;
        GetSprite<CLUILabel>("qianghuazhuangbei").transform.localScale = Vector3.zero;
        GetSprite<CLUILabel>("qianghuashangxian").transform.localScale = Vector3.zero;
    }

    #endregion

    #region 物理层提示

    public void Show_ZhuangBei_On()
    {
        // An empty name gives sell and cancel. Any name gives only queding, so such an entry
        // cannot be sold from this dialog.
        if (str_nPutOn_ZhuangBei == string.Empty)
        {
            GetSprite<UIButton>("maichu_button").transform.localScale = Vector3.one;
            GetSprite<UIButton>("quxiao_button").transform.localScale = Vector3.one;
            GetSprite<UIButton>("queding").transform.localScale = Vector3.zero;
        }
        else
        {
            GetSprite<UIButton>("maichu_button").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("quxiao_button").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("queding").transform.localScale = Vector3.one;
        }

    }

    //装备名字改变颜色
    private void Zhuangbeiming_ChangeColor()
    {
        // Maps equipment quality 1 to 7 to a name colour; any other value leaves the colour
        // unchanged.
        switch (m_nNetAnalysis.equipment.quality)
        {
            case 1://白色
                GetSprite<CLUILabel>("zhuangbeiming").normalColor = CLUILabel.Enum_NormalColor.baise;
                break;
            case 2://绿色
                GetSprite<CLUILabel>("zhuangbeiming").NormalColor = CLUILabel.Enum_NormalColor.Green;
                break;
            case 3://蓝色
                GetSprite<CLUILabel>("zhuangbeiming").NormalColor = CLUILabel.Enum_NormalColor.Lan;
                break;
            case 4://紫色
                GetSprite<CLUILabel>("zhuangbeiming").NormalColor = CLUILabel.Enum_NormalColor.Zi;
                break;
            case 5://橙色
                GetSprite<CLUILabel>("zhuangbeiming").NormalColor = CLUILabel.Enum_NormalColor.Cheng;
                break;
            case 6://红色
                GetSprite<CLUILabel>("zhuangbeiming").NormalColor = CLUILabel.Enum_NormalColor.Hong;
                break;
            case 7://黑色
                GetSprite<CLUILabel>("zhuangbeiming").NormalColor = CLUILabel.Enum_NormalColor.Black;
                break;
        }
    }
    //包物物颜色  绿色
    private void BaoWu_Color()
    {
        // Called from the item branches of SetInfo, where it sets the name to green after the
        // texts are filled.
        if (m_nKindID == 1 || m_nKindID == 3 || m_nKindID == 4)
        {
            GetSprite<CLUILabel>("zhuangbeiming").NormalColor = CLUILabel.Enum_NormalColor.Green;
        }
    }
    //包物装备出售完后重新分配list
    private void Info_sell()
    {
        // When the sale leaves none of the entry, the top bag panel reloads the page for the
        // current kind. For example, selling 3 of 3 under kind 1 returns itemCount 0 and calls
        // OnBaowu1. Otherwise the earlier Shuaxin_List call is the only refresh.
        if (m_nNetAnalysis_Sell.itemCount == 0)
        {
            switch (m_nKindID)
            {
                case 1:
                    ((UIForBaoGuo)uiParent.uiParent.uiParent).OnBaowu1();
                    break;
                case 2:
                    ((UIForBaoGuo)uiParent.uiParent.uiParent).OnZhuangbei1();
                    break;
                case 3:
                    ((UIForBaoGuo)uiParent.uiParent.uiParent).OnJineng1();
                    break;
                case 4:
                    ((UIForBaoGuo)uiParent.uiParent.uiParent).OnCailiao1();
                    break;
            }
        }
    }



    #endregion
}
