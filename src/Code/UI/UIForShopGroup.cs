/*
 * Shop screen widgets built on CLUIGroup and CLUIItem. A goods group shows one product's name,
 * stock and price, and when stock is nonzero it loads a buy group as its child and fills it. The
 * buy group lets the player pick a quantity from 1 to 99 by tapping or holding + and -, recomputes
 * the total, sends a buy_OK message and, on a successful reply, updates gold, the parent's stock
 * label and the main UI before destroying itself. The buy group reaches the UIForShop three
 * uiParent levels up, a UIForBaoWuList two levels up and its goods group one level up, so it only
 * works inside that hierarchy. A code redemption group sends the text field's contents as getGift
 * and turns the reply's flag, reason and pointcount into on-screen messages.
 */
using UnityEngine;


/// <summary>
/// 购买组
/// </summary>
public class UIForShop_Buy_Group : CLUIGroup
{
    /// <summary>
    /// Quantity chosen by the player, kept within 1..99 by OnPlus and OnReduce; starting at 1 makes
    /// the first total shown by Create equal the unit price.
    /// </summary>
    public int m_nProNum = 1;

    /// <summary>
    /// Set only by Create; ShowInfo and OnGoumai dereference it, so Create must run before any
    /// button input reaches this group.
    /// </summary>
    private NetShop.SysShop m_ProInfo = null;

    // 总价格
    private int m_nPriceAll = 0;

    /// <summary>
    /// Copied from missionStatus and cmStatus of a successful buy reply.
    /// </summary>
    public int m_nMeiRiMission = 0;
    public int m_nGongGongMission = 0;
    /// <summary>
    /// Realtime after which the next hold-repeat step may fire; firstPress true means no hold is in
    /// progress. Both the + and - delegates share these two fields.
    /// </summary>
    private float pressInvokeTime;
    private bool firstPress = true;

    #region 组件
    /// <summary>
    /// Each row gives names and a widget type; GetSprite looks widgets up by the first name, such
    /// as "+" or "goumai".
    /// </summary>
    protected override string sprites()
    {
        return @"
		wupinmingcheng,			wupinmingcheng,			Label;
		goumaizongjia,			goumaizongjia,			Label;
		wupinmiaoshu,			wupinmiaoshu,			Label;
		shuliang,				shuliang,				Label;
		+,						+,						Button;
		-,						-,						Button;
		goumai,					goumai,					Button;
		quxiao,					quxiao,					Button;
		guanbi,					guanbi,					Button;
		wupin,					wupin,					Button;
		";
    }
    protected override string resources()
    {
        return @"
		";
    }
    #endregion 组件

    public override void Initialize()
    {
        base.Initialize();
        InitButton();

        // Moves the group to the x and y of the object tagged UIMain, keeping its own z; an object
        // with that tag must exist or the lookup's result cannot be dereferenced.
        gameObject.transform.position = new Vector3(
            GameObject.FindWithTag("UIMain").transform.position.x,
            GameObject.FindWithTag("UIMain").transform.position.y,
            gameObject.transform.position.z);
    }
    private void InitButton()
    {
        // + and - take raw pointer events so holding can auto-repeat; the other buttons call a
        // method named by string, so those strings must match the method names exactly.
        this.GetSprite<UIButton>("+").SetInputDelegate(PlusInputDelegate);
        this.GetSprite<UIButton>("-").SetInputDelegate(ReduceInputDelegate);
        this.GetSprite<UIButton>("goumai").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("goumai").methodToInvoke = "OnGoumai";
        this.GetSprite<UIButton>("quxiao").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("quxiao").methodToInvoke = "Onquxiao";
        this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("guanbi").methodToInvoke = "Onguanbi";
    }
    /// <summary>
    /// Fills the name, description and picture, then stores the product and calls ShowInfo to
    /// compute and show the total for the current quantity.
    /// </summary>
    public void Create(NetShop.SysShop ProInfo)
    {
        this.GetSprite<CLUILabel>("wupinmingcheng").Text = ProInfo.name;
        this.GetSprite<CLUILabel>("wupinmiaoshu").Text = "物品描述:" + ProInfo.descr;
        GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("wupin"), ProInfo.pic);
        m_ProInfo = ProInfo;
        ShowInfo();
    }

    /// <summary>
    /// 递增
    /// </summary>
    /// <param name="ptr"></param>
    private void PlusInputDelegate(ref POINTER_INFO ptr)
    {
        switch (ptr.evt)
        {
            case POINTER_INFO.INPUT_EVENT.PRESS: //按下
                {

                    // Hold timing: the first PRESS only arms a 0.5 s delay. Later PRESS, NO_CHANGE
                    // or DRAG events past the deadline step once and push the deadline 0.05 s
                    // ahead. Example: press at t=10.0 gives no step until after 10.5, then about
                    // 20 steps a second.
                    if (firstPress)
                    {
                        pressInvokeTime = Time.realtimeSinceStartup + 0.5f;
                        firstPress = false;
                    }
                    else if (pressInvokeTime < Time.realtimeSinceStartup)
                    {
                        pressInvokeTime = Time.realtimeSinceStartup + 0.05f;
                        OnPlus();
                    }

                }
                break;
            case POINTER_INFO.INPUT_EVENT.NO_CHANGE: //无变化
            case POINTER_INFO.INPUT_EVENT.DRAG:      //拖移时
                {
                    if (!firstPress &&
                        pressInvokeTime < Time.realtimeSinceStartup)
                    {
                        pressInvokeTime = Time.realtimeSinceStartup + 0.05f;
                        OnPlus();
                    }
                }
                break;
            // RELEASE and TAP always step once and end the hold, so a quick tap adds exactly one
            // and a long hold adds its repeats plus one on release.
            case POINTER_INFO.INPUT_EVENT.RELEASE:      //释放触发
            case POINTER_INFO.INPUT_EVENT.TAP:
                {
                    if (!firstPress)
                    {
                        firstPress = true;
                    }
                    OnPlus();
                }
                break;
            // Any other event ends the hold without stepping.
            default:
                {
                    if (!firstPress)
                    {
                        firstPress = true;
                    }
                }
                break;
        }
    }

    private void OnPlus()
    {
        // Caps the quantity at 99; a value already at or above 99 is set to 99.
        if (m_nProNum >= 99)
        {

            m_nProNum = 99;
        }
        else
        {
            m_nProNum++;
        }
        ShowInfo();
    }


    /// <summary>
    /// 减少
    /// </summary>
    private void ReduceInputDelegate(ref POINTER_INFO ptr)
    {
        // Same timing scheme as PlusInputDelegate, driven by the shared pressInvokeTime and
        // firstPress.
        switch (ptr.evt)
        {
            case POINTER_INFO.INPUT_EVENT.PRESS:            //按下
                {

                    if (firstPress)
                    {
                        pressInvokeTime = Time.realtimeSinceStartup + 0.5f;
                        firstPress = false;
                    }
                    else if (pressInvokeTime < Time.realtimeSinceStartup)
                    {
                        pressInvokeTime = Time.realtimeSinceStartup + 0.05f;
                        OnReduce();
                    }

                }
                break;
            case POINTER_INFO.INPUT_EVENT.NO_CHANGE:        //无变化
            case POINTER_INFO.INPUT_EVENT.DRAG:             //拖移
                {
                    if (!firstPress &&
                        pressInvokeTime < Time.realtimeSinceStartup)
                    {
                        pressInvokeTime = Time.realtimeSinceStartup + 0.05f;
                        OnReduce();
                    }
                }
                break;
            case POINTER_INFO.INPUT_EVENT.RELEASE:      //释放触发
            case POINTER_INFO.INPUT_EVENT.TAP:
                {
                    if (!firstPress)
                    {
                        firstPress = true;
                    }
                    OnReduce();
                }
                break;
            default:
                {
                    if (!firstPress)
                    {
                        firstPress = true;
                    }
                }
                break;
        }
    }

    private void OnReduce()
    {
        // Floor of 1; the quantity never drops to zero or below.
        if (m_nProNum <= 1)
        {

            m_nProNum = 1;
        }
        else
        {
            m_nProNum--;
        }

        ShowInfo();

    }

    // 显示更新信息
    private void ShowInfo()
    {
        // Total is unit price times quantity, e.g. 30 x 4 = 120. The label turns Hong when
        // GamePlayer gold_num is below the total and Mi otherwise.
        m_nPriceAll = m_ProInfo.price * m_nProNum;

        this.GetSprite<CLUILabel>("shuliang").Text = m_nProNum.ToString();
        if (GamePlayer.Instance.users.gold_num < m_nPriceAll)
        {
            this.GetSprite<CLUILabel>("goumaizongjia").NormalColor = CLUILabel.Enum_NormalColor.Hong;
        }
        else
        {
            this.GetSprite<CLUILabel>("goumaizongjia").NormalColor = CLUILabel.Enum_NormalColor.Mi;
        }
        this.GetSprite<CLUILabel>("goumaizongjia").Text = "购买总价:" + m_nPriceAll.ToString();
    }

    // 关闭
    private void Onguanbi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Destroy(gameObject);
    }


    // 取消
    private void Onquxiao()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Destroy(gameObject);
    }

    // 购买
    private void OnGoumai()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // Zone id, page number and the yuanbao amount all come from the UIForShop three parents
        // up.
        int zoneId = ((UIForShop)uiParent.uiParent.uiParent).GetKinId();
        int pageNo = ((UIForShop)uiParent.uiParent.uiParent).GetPageNo(); //当前页码

        int nProId = m_ProInfo.id;
        int nYuanbao = ((UIForShop)uiParent.uiParent.uiParent).GetYuanBao(); // 玩家拥有的元宝数
        // Stock is checked before price. Affordability here uses GetYuanBao from the shop, while
        // ShowInfo's colour uses GamePlayer gold_num.
        if (m_ProInfo.quantity >= m_nProNum) // 库存足够
        {
            if (m_nPriceAll <= nYuanbao)
            {
                // The message carries this group, the zone, product id, chosen quantity and page;
                // the group stays open until a reply arrives.
                gamelogic.SendMsg(new NetShop.buy_OK(this, zoneId, nProId, m_nProNum, pageNo));
            }
            else
            {

                string str = "元宝不足";
                GMLog.CreatGMLog(str, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }
        else
        {
            string str = "库存不足";
            GMLog.CreatGMLog(str, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }


    /// <summary>
    /// On flag 1 the group plays a sound, refreshes the shop's gold and the parent's stock from the
    /// reply, stores the mission fields, shows a success line, updates gold_num and the main UI,
    /// and is destroyed. On any other flag it only shows a failure message and stays open.
    /// </summary>
    public void RevcNetShop_BuyOk(NetShop.buy_OK netAnalysis)
    {

        if (netAnalysis.flag == 1)
        {
            AudioManager_SoundEffect.Instance.OnPlay("ASprop_get");
            ((UIForShop)uiParent.uiParent.uiParent).ShowYuanBao(netAnalysis.curGold);
            ((UIForShop_Goods_Group)uiParent).ShowKuCun(netAnalysis.leftQuantity);
            m_nMeiRiMission = netAnalysis.missionStatus;
            m_nGongGongMission = netAnalysis.cmStatus;

            string str = "购买成功,获得" + m_ProInfo.name + "X" + m_nProNum.ToString();
            GMLog.CreatGMLog(str, CLUILabel.Enum_NormalColor.baise, 0.2f);

            // gold_num must be set before SetUIMainLabel so the main screen reads the new value;
            // UpDateCam is called on the grandparent cast to UIForBaoWuList.
            GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
            SetUIMainLabel();
            ((UIForBaoWuList)uiParent.uiParent).UpDateCam();
            // Destroyed last, after every refresh that reads uiParent or m_ProInfo.
            Destroy(gameObject);
        }
        else
        {
            string str = "购买失败";
            GMLog.CreatGMLog(str, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    /// <summary>
    /// Refreshes the UIMainForMyCountry labels if the tagged object and its component are found,
    /// and does nothing otherwise.
    /// </summary>
    private void SetUIMainLabel()
    {
        GameObject obj = GameObject.FindWithTag("UIMain");

        if (obj != null)
        {
            UIMainForMyCountry ObjScript = obj.GetComponent<UIMainForMyCountry>();

            if (ObjScript != null)
            {
                ObjScript.SetLabel();
            }
        }

    }

}

/// <summary>
/// 商品组
/// </summary>
public class UIForShop_Goods_Group : CLUIGroup
{
    //商品信息
    public NetShop.SysShop m_ProInfo;

    //库存数量
    public int m_nQuantity = 0;
    #region 组件

    /// <summary>
    /// kucun and shoujia are looked up by their first name even though a second name follows each.
    /// </summary>
    protected override string sprites()
    {
        return @"
		goumai,				goumai,				Button;
		wupinmingcheng,		wupinmingcheng,		Label;
		kucun,				kucun_Label,        Label;
		shoujia,			shoujia_Label,		Label;
		wupin,				wupin,				Button;
		";
    }
    protected override string resources()
    {
        // Registers the buy group prefab under the name that OnGoumai passes to Load.
        return @"
		UIForShop_Buy_Group,     UIPrefabs/UIForShop/UIForShop_Buy_Group,     Group;
		";
    }
    #endregion 组件
    public override void Initialize()
    {
        base.Initialize();
        this.GetSprite<UIButton>("goumai").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("goumai").methodToInvoke = "OnGoumai";
    }

    public void Create(NetShop.SysShop ProInfo)
    {

        this.GetSprite<SpriteText>("wupinmingcheng").Text = ProInfo.name;//物品名字
        // Stock is copied only here, from the product record; OnGoumai uses it to block buying.
        m_nQuantity = ProInfo.quantity; //库存
        ShowKuCun(m_nQuantity);
        this.GetSprite<SpriteText>("shoujia").Text = "售价:" + ProInfo.price;//物品价格
        SetProInfo(ProInfo);
        GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("wupin"), ProInfo.pic);

    }
    /// <summary>
    /// 点击购买
    /// </summary>
    private void OnGoumai()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");

        // Only a stock of exactly 0 blocks buying; any other value opens the buy group.
        if (m_nQuantity == 0)
        {
            string str = "库存不足";
            GMLog.CreatGMLog(str, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
        else
        {
            NetShop.SysShop proinfo = GetProInfo();
            // Loads the buy group by name, then calls Initialize before Create, because Create and
            // ShowInfo rely on the widgets and bindings set up in Initialize.
            Load("UIForShop_Buy_Group");
            this.GetSprite<UIForShop_Buy_Group>("UIForShop_Buy_Group").Initialize();
            this.GetSprite<UIForShop_Buy_Group>("UIForShop_Buy_Group").Create(proinfo);
        }
    }

    /// <summary>
    /// 设置商品信息
    /// </summary>
    /// <param name="PronInfo"></param>
    private void SetProInfo(NetShop.SysShop PronInfo)
    {
        m_ProInfo = PronInfo;
    }

    /// <summary>
    /// 获得商品信息
    /// </summary>
    /// <returns></returns>
    public NetShop.SysShop GetProInfo()
    {
        return m_ProInfo;
    }

    /// <summary>
    /// Writes the stock label only; m_nQuantity is not changed here.
    /// </summary>
    public void ShowKuCun(int nQuantity)
    {
        this.GetSprite<SpriteText>("kucun").Text = "库存:" + nQuantity.ToString();
    }
}

/// <summary>
/// 兑换码
/// </summary>
public class UIForShop_duihuanma_Group : CLUIGroup
{
    /// <summary>
    /// Holds the last text sent as a code; reset to empty on Initialize.
    /// </summary>
    private string strSeaKey;           //搜索内容
    private UITextField TextField;
    public string[] strGift;

    #region 组件

    protected override string sprites()
    {
        return @"
		duihuan,		duihuan,					Button;	
		";
    }
    protected override string resources()
    {
        return string.Empty;
    }
    #endregion 组件
    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        strSeaKey = string.Empty;
        // The input field is found by the child path shurukuang/searchStr, so that child must
        // exist when Initialize runs.
        TextField = transform.Find("shurukuang/searchStr").GetComponent<UITextField>();
    }

    // 关闭自身 退出该过程
    public void RemoveMyself()
    {
        Destroy(gameObject);
    }

    private void InitButton()
    {
        this.GetSprite<UIButton>("duihuan").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("duihuan").methodToInvoke = "OnDuiHuan";
    }

    private void OnDuiHuan()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // Sends whatever text the field holds, including an empty string, with no local checks.
        strSeaKey = TextField.Text;
        gamelogic.SendMsg(new NetShop.getGift(this, strSeaKey));
    }

    /// <summary>
    /// 兑换奖品
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void RevcNetShop_getGift(NetShop.getGift netAnalysis)
    {
        // The gift array is sized before flag is checked, so the reply must carry a non-null gift
        // array even on failure.
        strGift = new string[netAnalysis.gift.Length];
        if (netAnalysis.flag == 1)
        {
            // With flag 1, reasons "1", "2" and "3" each show an error; any other reason falls
            // through to the gift path.
            if (netAnalysis.reason == "1".ToString())  //兑换码不存在
            {

                //显示信息
                GMLog.CreatGMLog("无此兑换码!", CLUILabel.Enum_NormalColor.Hong, 0.2f);
            }
            else if (netAnalysis.reason == "2".ToString())   //此兑换码已领取
            {
                GMLog.CreatGMLog("您已领取过！", CLUILabel.Enum_NormalColor.Hong, 0.2f);
            }
            else if (netAnalysis.reason == "3".ToString())   //此兑换码已过期
            {
                GMLog.CreatGMLog("此兑换码已过期！", CLUILabel.Enum_NormalColor.Hong, 0.2f);
            }
            else
            {
                // The gift path is gated by pointcount. Example: pointcount 2 with three gifts
                // shows three lines together, while pointcount 5 or more shows the daily limit
                // message instead.
                if (netAnalysis.pointcount < 5)//若用户兑换码输入次数小于五次
                {
                    for (int i = 0; i < netAnalysis.gift.Length; i++)
                    {
                        strGift[i] = "恭喜您获得  " + netAnalysis.gift[i].name + "  X  " + netAnalysis.gift[i].count;
                    }
                    GMLog.CreatGMLog(strGift, netAnalysis.gift.Length, 40, CLUILabel.Enum_NormalColor.baise);
                }
                else if (netAnalysis.pointcount >= 5)//用户兑换码输入次数大于五次
                {
                    GMLog.CreatGMLog("今日已达到领取限制！", CLUILabel.Enum_NormalColor.Hong, 0.2f);
                }
            }
        }
        else
        {
            // With flag not 1, reason "5" shows the lockout and reason "4" shows the chances left
            // as 5 - pointcount, e.g. pointcount 3 shows 2. Any other reason is reported as
            // unknown.
            if (netAnalysis.reason == "5".ToString())
            {
                //显示信息
                GMLog.CreatGMLog("您今天无法输入兑换码错误5次，无法继续兑换奖品", CLUILabel.Enum_NormalColor.Hong, 0.2f);
            }
            else if (netAnalysis.reason == "4".ToString())
            {
                //显示信息
                GMLog.CreatGMLog("输入错误您今日还有" + (5 - netAnalysis.pointcount) + "次机会", CLUILabel.Enum_NormalColor.Huang, 0.2f);

            }
            else
            {
                //显示信息
                GMLog.CreatGMLog("未知错误", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }
    }




}
/// <summary>
/// List item that only declares three child groups and passes itself to SetParent after base setup.
/// </summary>
public class ItemForGongGao : CLUIItem
{

    #region 组件
    protected override string sprites()
    {
        return @"
		gengxin,	gengxin,	Group;
		teshu,		teshu,		Group;
		zhushou,	zhushou,	Group;
		";
    }
    #endregion 组件

    public override void Initialize()
    {
        base.Initialize();
        SetParent(this);
    }
}

/// <summary>
/// List item that only declares two buttons and no resources; Initialize adds nothing beyond the
/// base.
/// </summary>
public class ItemForLingqu : CLUIItem
{
    #region 组件
    protected override string sprites()
    {
        return @"
		kelingqu,		kelingqu,		Button;
		yilingqu,		yilingqu,		Button;
		";
    }
    protected override string resources()
    {
        return string.Empty;
    }
    #endregion 组件
    public override void Initialize()
    {
        base.Initialize();
    }
}
