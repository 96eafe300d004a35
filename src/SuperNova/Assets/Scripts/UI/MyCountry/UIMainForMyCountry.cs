/*
 * Runs the main screen of the player's own country. Initialize wires three buttons and sets up the
 * child groups, item and list. It then runs checks that read one-shot flags on
 * GamePlayer.Instance: pending fight overlays, a draw request, a battle summary, a login reward
 * request, badge markers and a helper prompt. Each flag is cleared once it has been acted on, so
 * it shows only once. The On handlers open sub-panels by resource key. Network replies come back
 * through the Recv methods, which load the draw panel or the reward group.
 */
using UnityEngine;

using UserManager;
using NetMainRecource;
using Encounter;

public class UIMainForMyCountry : CLUIBase
{
    private GamePlayer gameplayer { get { return GamePlayer.Instance; } }

    /// <summary>
    /// Each entry pairs a key with a child object name and its kind. InitButton, InitGroup,
    /// InitItem and InitList fetch these children through GetSprite using the keys.
    /// </summary>
    protected override string sprites()
    {
        return @"
		labelGroup,		LabelGroup,		Group;
		downGroup,		DownGroup,		Group;
		mianbanGroup,	mianbanGroup,	Group;
		xinxilanGroup,	xinxilanGroup,	Group;
		gonggao,		gonggao,		Button;
		shuaxin,		shuaxin,		Button;
		richang,		richang,		Button;
		dalibao,		dalibao,		Group;
		shoufangItem,	shoufangItem,	Item;
		";
    }

    /// <summary>
    /// Table for Load. Each key, such as hotel, is both the name passed to Load and the name later
    /// passed to GetSprite to reach the loaded panel. It is paired with a prefab path and a kind.
    /// </summary>
    protected override string resources()
    {
        return @"
		hotel,		UIPrefabs/UIForHotel,		Panel;
		jiaochang,	UIPrefabs/UIForJiaoChang,	Panel;
		barrack,	UIPrefabs/UIForBarrack,		Panel;
		farm,		UIPrefabs/UIForFarm,		Panel;
		CityWall,	UIPrefabs/UIForChengQiang,	Panel;
		ArrowTower, UIPrefabs/UIForJianTa,      Panel;
		house,		UIPrefabs/UIForHouse,		Panel;
		hospital,	UIPrefabs/UIForHospital,    Panel;
		dianjiangtai,UIPrefabs/UIForDianJiangTai,Panel;
		strategy,   UIPrefabs/UIForStrategy,	Panel;
		government, UIPrefabs/UIForGovernment,	Panel;
		meirirenwu,	UIPrefabs/UIForShiJianShi,	Panel;
		UIGongGao,	UIPrefabs/UIForGongGao,	Panel;
		UIWuJiang,	UIPrefabs/UIForWuJiang,	 Panel;
		UIChuZheng, UIprefabs/UIForChuZheng, Panel;
		UIForShop,	UIPrefabs/UIForShop,	Panel;
		UIRenWu,    UIPrefabs/UIForRenWu,    Panel;
		UIbaoguo,	UIprefabs/UIForbaoguo,	 Panel;
		UIForLaoFang,	UIPrefabs/UIForLaofang/UIForlaofangkong,Panel;
		UIForCangbaodong	UIPrefabs/UIForCangbaodong		Panel;
		UIForFriend,	UIPrefabs/UIForFriend,		Panel;
		UIForXinXi,	UIPrefabs/UIForXinXi,	Panel;
		UIForTanxian			UIPrefabs/UIForCangbaodong/UIForTanxian/UIForTanxian,	Panel;
		UIForVIP,		UIPrefabs/UIForVIP/UIForVIP,		Group;
		UIForJunJiYing,    UIPrefabs/UIForJunJiYing/UIForJunJiYing,    Panel;

		UIZhenYingZhan,		UIPrefabs/UIForJunJiYing/UIZhenYingZhan,    Panel;		
		UIForQunYingHui,		UIPrefabs/UIForJunJiYing/UIForQunYingHui,    Panel;	
		UIForJingJiChang,		UIPrefabs/UIForJunJiYing/UIForJingJiChang,    Panel;
		UIForJuntuan,		UIPrefabs/UIForJunJiYing/UIForJuntuan,    Panel;	
		UIForGoverFight,	UIPrefabs/UIForGoverFight,			Group;

		UIForChouJiang,	UIprefabs/UIForChouJiang,	 Panel;
		UIForZhanDouJieSuan, UIPrefabs/UIForZhanDouJieSuan,	Panel;
		LianXuLingJing_Group,			UIPrefabs/LianXuLingJiang/LianXuLingJing_Group,		Group;
		UIForJTFight,		UIPrefabs/UIForJunJiYing/UIForJTFight,	Group;
		UIForJJCFight,		UIPrefabs/UIForJunJiYing/UIForJJCFight,	Group;
		UIForQYHFight,		UIPrefabs/UIForJunJiYing/UIForQYHFight,	Group;
		";
    }

    public UIMainForMyCountry()
    {
    }

    /// <summary>
    /// Children are bound and initialized before the checks run. The checks may load overlays, send
    /// requests and set badge scales.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        InitGroup();
        InitItem();
        InitList();
        checkCard();
        checkJY();
        checkLingJiang();
        checkTanhao();
        //检查帮助层
        checkHelper();
    }

    #region 初始化
    void InitButton()
    {
        // Each button gets this object and a method name as a string. Renaming OnGongGao,
        // OnShuaXin or OnRiChang without updating these strings breaks the link.
        GetSprite<UIButton>("gonggao").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("gonggao").methodToInvoke = "OnGongGao";
        GetSprite<UIButton>("shuaxin").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shuaxin").methodToInvoke = "OnShuaXin";
        GetSprite<UIButton>("richang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("richang").methodToInvoke = "OnRiChang";
    }

    void InitGroup()
    {
        // Each group is given this panel as parent before its own Initialize. InitItem and
        // InitList below use the same order.
        GetSprite<CLUIGroup>("labelGroup").SetParent(this);
        GetSprite<CLUIGroup>("labelGroup").Initialize();

        GetSprite<CLUIGroup>("downGroup").SetParent(this);
        GetSprite<CLUIGroup>("downGroup").Initialize();

        GetSprite<CLUIGroup>("mianbanGroup").SetParent(this);
        GetSprite<CLUIGroup>("mianbanGroup").Initialize();

        GetSprite<CLUIGroup>("xinxilanGroup").SetParent(this);
        GetSprite<CLUIGroup>("xinxilanGroup").Initialize();
    }

    void InitItem()
    {
        //绑定
        GetSprite<CLUIItem>("shoufangItem").SetParent(this);

        //初始化
        GetSprite<CLUIItem>("shoufangItem").Initialize();
    }

    void InitList()
    {
        //绑定
        GetSprite<DaLiBaoListForMyCountry>("dalibao").SetParent(this);

        //初始化
        GetSprite<DaLiBaoListForMyCountry>("dalibao").Initialize();
    }
    #endregion

    #region 更新数据
    public void SetLabel()
    {
        // Delegates to the label group, which refreshes its own labels.
        GetSprite<LabelGroupForMyCountry>("labelGroup").SetLabel();
    }

    //阵营图片
    public void SetZhenYing()
    {
        string zhenyingPic = "";

        // Camp 0 selects the long group and camp 1 the hu group of ZhenyingItemForMyCountry. Any
        // other camp passes an empty name.
        switch (GamePlayer.Instance.users.camp)
        {
            case 0:
                zhenyingPic = "long";
                break;
            case 1:
                zhenyingPic = "hu";
                break;
            default:
                zhenyingPic = "";
                break;
        }

        // Reaches the camp item through the panel group's own sprite table under the key
        // zhenyingItem.
        GetSprite<MianbanGroupForMyCountry>("mianbanGroup").GetSprite<ZhenyingItemForMyCountry>("zhenyingItem").ShowSprite(zhenyingPic, true);
    }
    #endregion
    #region 各种子页面跳转
    /// <summary>
    /// Same pattern as every handler below: play the click sound, Load the resources key, then
    /// Initialize the panel fetched by that same key.
    /// </summary>
    public void OnChongZi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIForVIP");
        GetSprite<CLUIBase>("UIForVIP").Initialize();
    }

    public void OnRiChang()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("meirirenwu");
        GetSprite<CLUIBase>("meirirenwu").Initialize();
    }

    public void OnGovernment()//郡府
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("government");
        GetSprite<CLUIBase>("government").Initialize();
    }

    public void OnHotel()//酒馆
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("hotel");
        GetSprite<CLUIBase>("hotel").Initialize();
    }

    public void OnBarrack()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("barrack");
        GetSprite<CLUIBase>("barrack").Initialize();
    }

    public void OnFarm()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("farm");
        GetSprite<CLUIBase>("farm").Initialize();
    }

    public void OnHouse()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("house");
        GetSprite<CLUIBase>("house").Initialize();
    }

    public void OnHospital()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("hospital");
        GetSprite<CLUIBase>("hospital").Initialize();
    }

    public void OnJiaoChang()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("jiaochang");
        GetSprite<CLUIBase>("jiaochang").Initialize();
    }

    public void OnChengQiang()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("CityWall");
        GetSprite<CLUIBase>("CityWall").Initialize();
    }

    public void OnArrowTower()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("ArrowTower");
        GetSprite<CLUIBase>("ArrowTower").Initialize();
    }
    
    public void OnDianJiangTai()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");

        // Opens only from level 32 up. At level 31 the player gets a yellow log message and
        // nothing is loaded.
        if (GamePlayer.Instance.users.level >= 32)
        {
            Load("dianjiangtai");
            GetSprite<CLUIBase>("dianjiangtai").Initialize();
        }
        else
        {
            GMLog.CreatGMLog("点将台功能32级开启。", CLUILabel.Enum_NormalColor.Huang);
        }
    }

    public void OnStrategy()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("strategy");
        GetSprite<CLUIBase>("strategy").Initialize();
    }

    public void OnJianYu()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIForLaoFang");
        GetSprite<CLUIBase>("UIForLaoFang").Initialize();
    }

    void OnShuaXin()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // Reloads the MyCountry scene with a loading list that holds a single Start message.
        LoadingData loadingData = new LoadingData();
        loadingData.msgList.Add(new Start());
        SencesContral.Instance.LoadSence("MyCountry", loadingData);
    }

    public void OnGongGao()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIGongGao");
        GetSprite<CLUIBase>("UIGongGao").Initialize();
        // The notice panel opens on tab 0. LoadHelper opens the same panel on tab 1.
        GetSprite<UIForGongGao>("UIGongGao").hitTab(0);

        // Hides the notice badge by scaling it to zero. It also clears noticeStatus, so
        // checkTanhao keeps the badge hidden afterwards.
        GameObject go = GameObject.Find("UIMainForMyCountry/gonggao/tanhao");
        go.transform.localScale = Vector3.zero;
        GamePlayer.Instance.users.noticeStatus = 0;
    }

    public void OnBaoGuo()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIbaoguo");
        GetSprite<CLUIBase>("UIbaoguo").Initialize();
    }

    public void OnWuJiang()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIWuJiang");
        GetSprite<CLUIBase>("UIWuJiang").Initialize();
    }

    public void OnShop()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIForShop");
        GetSprite<CLUIBase>("UIForShop").Initialize();
    }

    public void OnChuZheng()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIChuZheng");
        GetSprite<CLUIBase>("UIChuZheng").Initialize();
    }

    public void OnRenWu()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIRenWu");
        GetSprite<CLUIBase>("UIRenWu").Initialize();
    }

    //关闭当前子界面
    public void CloseAll()
    {
        // Destroys the whole GameObject of the current child panel tracked by the base class.
        Destroy(curChildPanel.gameObject);
    }

    public void OnCangbaodong()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");

        Load("UIForCangbaodong");
        GetSprite<CLUIBase>("UIForCangbaodong").Initialize();
    }

    public void OnFriend()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");

        Load("UIForFriend");
        GetSprite<CLUIBase>("UIForFriend").Initialize();
    }

    public void OnXinXi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIForXinXi");
        GetSprite<CLUIBase>("UIForXinXi").Initialize();
        // The info panel always opens on its first tab.
        GetSprite<UIForXinXi>("UIForXinXi").hitTab(0);

    }

    public void OnJunJiYing()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIForJunJiYing");
        GetSprite<CLUIBase>("UIForJunJiYing").Initialize();
    }

    public void OnZhenYingZhan()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIZhenYingZhan");
        GetSprite<CLUIBase>("UIZhenYingZhan").Initialize();
    }

    public void OnQunYingHui()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIForQunYingHui");
        GetSprite<CLUIBase>("UIForQunYingHui").Initialize();
    }

    public void OnJingJiChang()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIForJingJiChang");
        GetSprite<CLUIBase>("UIForJingJiChang").Initialize();
    }

    public void OnTanxian()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIForTanxian");
        GetSprite<CLUIBase>("UIForTanxian").Initialize();
    }

    public void OnJuntuan()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIForJuntuan");
        GetSprite<CLUIBase>("UIForJuntuan").Initialize();
    }
    #endregion

    #region 检查界面
    //加载检查帮助层
    public void checkHelper()
    {
        // Uses a per-user key: user id 1005 gives Helper_1005. A missing key reads as 0, so the
        // helper shows only when the value is exactly 1. The key is reset to 0 before loading, so
        // the helper appears once.
        if (PlayerPrefs.GetInt("Helper_" + GamePlayer.Instance.users.id, 0) == 1)
        {
            PlayerPrefs.SetInt("Helper_" + GamePlayer.Instance.users.id, 0);
            LoadHelper();
        }
    }

	///只显示帮助
	public void LoadHelper()
	{
		// Loads the same UIGongGao panel that OnGongGao uses.
		Load("UIGongGao");
		//指定父节点
		GetSprite<CLUIBase>("UIGongGao").transform.parent = transform.Find("GongGaoParent");
		GetSprite<CLUIBase>("UIGongGao").Initialize();
		GetSprite<UIForGongGao>("UIGongGao").hitTab(1);
		
		GameObject go = GameObject.Find("UIMainForMyCountry/gonggao/tanhao");
		go.transform.localScale = Vector3.zero;
		GamePlayer.Instance.users.noticeStatus = 0;
	}

    public void checkTanhao()
    {
        // missionStatus -1 hides the task badge and 1 shows it. Any other value leaves the badge
        // scale as it was.
        if (GamePlayer.Instance.users.missionStatus == -1)
        {
            GameObject.Find("UIMainForMyCountry/DownGroup/renwu/tanhao").transform.localScale = Vector3.zero;
        }
        if (GamePlayer.Instance.users.missionStatus == 1)
        {
            GameObject.Find("UIMainForMyCountry/DownGroup/renwu/tanhao").transform.localScale = Vector3.one;
        }

        // The info, notice and friend badges show for any nonzero value and hide only on 0.
        if (GamePlayer.Instance.users.xinxiStatus == 0)
        {
            GameObject.Find("UIMainForMyCountry/DownGroup/xinxi/tanhao").transform.localScale = Vector3.zero;
        }
        else
        {
            GameObject.Find("UIMainForMyCountry/DownGroup/xinxi/tanhao").transform.localScale = Vector3.one;
        }

        if (GamePlayer.Instance.users.noticeStatus == 0)
        {
            GameObject.Find("UIMainForMyCountry/gonggao/tanhao").transform.localScale = Vector3.zero;
        }
        else
        {
            GameObject.Find("UIMainForMyCountry/gonggao/tanhao").transform.localScale = Vector3.one;
        }

        // friends is treated as a flag here: any nonzero value shows the badge.
        if (GamePlayer.Instance.users.friends == 0)
        {
            GameObject.Find("UIMainForMyCountry/DownGroup/haoyou/tanhao").transform.localScale = Vector3.zero;
        }
        else
        {
            GameObject.Find("UIMainForMyCountry/DownGroup/haoyou/tanhao").transform.localScale = Vector3.one;
        }

        if (GamePlayer.Instance.users.cmStatus == 1)
        {
			// This badge is found through a longer path starting at UIForMain. Its lookup is
			// null-checked, so a missing object is skipped instead of touched.
			GameObject go1 = GameObject.Find("UIForMain/UIPanelManager/UIMainForMyCountry/richang/tanhao");
			if (go1 != null) {
            	go1.transform.localScale = Vector3.one;
			}
        }
        else
        {
			GameObject go1 = GameObject.Find("UIForMain/UIPanelManager/UIMainForMyCountry/richang/tanhao");
			if (go1 != null) {
            	go1.transform.localScale = Vector3.zero;
			}
        }
    }

    //开场动画
    public void checkCard()
    {
		// Each fight flag loads its overlay, initializes it and then sets its parent. The flag is
		// then cleared so the overlay appears once. Several flags can be true together, and each
		// overlay is then loaded.
		if(GamePlayer.Instance.goverFight){
			Load("UIForGoverFight");
			GetSprite<UIForGoverFightGroup>("UIForGoverFight").Initialize();
			GetSprite<UIForGoverFightGroup>("UIForGoverFight").SetParent(this);
			
			GamePlayer.Instance.goverFight=false;
		}
		
		if(GamePlayer.Instance.jingjichangFight){
			Load("UIForJJCFight");
			GetSprite<UIForJJCFightGroup>("UIForJJCFight").Initialize();
			GetSprite<UIForJJCFightGroup>("UIForJJCFight").SetParent(this);
			
			GamePlayer.Instance.jingjichangFight=false;
		}
		
		if(GamePlayer.Instance.qunyinghuiFight){
			Load("UIForQYHFight");
			GetSprite<UIForQYHFightGroup>("UIForQYHFight").Initialize();
			GetSprite<UIForQYHFightGroup>("UIForQYHFight").SetParent(this);
			
			GamePlayer.Instance.qunyinghuiFight=false;
		}
		
	   if(GamePlayer.Instance.juntuanfight){
			Load("UIForJTFight");
			GetSprite<UIForJTFightGroup>("UIForJTFight").Initialize();
			GetSprite<UIForJTFightGroup>("UIForJTFight").SetParent(this);
			
		    GamePlayer.Instance.juntuanfight=false;
       }
		
        // cardStatus 1 sends a draw request chosen by battleType: 1 sends ChouJiang_Ask and 2
        // sends JYChouJiang_Ask. Any other battleType sends nothing, but cardStatus is still reset
        // to 0.
        if (GamePlayer.Instance.cardStatus == 1)
        {
            switch (GamePlayer.Instance.battleType)
            {
                case 1:
                    // The request carries this panel. RecvChouJiang_Ask and RecvJYChouJiang_Ask
                    // take these same message types.
                    gamelogic.SendMsg(new ChuZheng.ChouJiang_Ask(this, GamePlayer.Instance.branchId));
                    break;
                case 2:
                    gamelogic.SendMsg(new ChuZheng.JYChouJiang_Ask(this, GamePlayer.Instance.branchId));
                    break;
            }
            GamePlayer.Instance.cardStatus = 0;
        }
    }

    //初出征开场动画
    public void RecvChouJiang_Ask(ChuZheng.ChouJiang_Ask netAnalysis)
    {
        // Both draw replies load into the single key UIForChouJiang, each with its own component
        // type. The packet is stored in data before Initialize.
        Load<UIForChuZhengChouJiang>("UIForChouJiang");
        GetSprite<UIForChuZhengChouJiang>("UIForChouJiang").data = netAnalysis;
        GetSprite<UIForChuZhengChouJiang>("UIForChouJiang").Initialize();
    }

    //检查军营
    public void checkJY()
    {
        // Shows a battle summary once, built from GamePlayer.Instance.lastEncounter. That
        // encounter must be set whenever jingyingbenFight is true.
        if (GamePlayer.Instance.jingyingbenFight)
        {
            Load<UIForJingYingJieSuan>("UIForZhanDouJieSuan");

            ChuZheng.OneJieSuan oneJieSuan = new ChuZheng.OneJieSuan();

            Encounter.Encounter encounter = GamePlayer.Instance.lastEncounter;

            // Copies the force results field by field into the summary object the summary panel
            // reads.
            oneJieSuan.jieguo = encounter.force.final;
            oneJieSuan.genExp = encounter.force.getGenExp;
            oneJieSuan.userExp = encounter.force.getUserExp;
            oneJieSuan.deadSol = encounter.force.deadSol;
            oneJieSuan.injureSol = encounter.force.injuredSol;
            oneJieSuan.gold = encounter.force.gold;
            oneJieSuan.instID = encounter.force.instId;

            oneJieSuan.curGold = encounter.force.curGold;
            oneJieSuan.curInjured = encounter.force.curInjured;
            oneJieSuan.work = encounter.force.getOrder;
            oneJieSuan.Curwork = encounter.force.curOrder;
            oneJieSuan.ownWin = encounter.force.ownWin;
            oneJieSuan.eneWin = encounter.force.eneWin;
            oneJieSuan.coin = encounter.force.coin;

            // The level-up is moved into the summary. The flag is then cleared on the stored
            // encounter, so a later summary does not report it again.
            if (encounter.force.isUpLevel)
            {
                oneJieSuan.levelup = true;
                GamePlayer.Instance.lastEncounter.force.isUpLevel = false;
            }

            // data is assigned before Initialize, as with the draw panels.
            GetSprite<UIForJingYingJieSuan>("UIForZhanDouJieSuan").data = oneJieSuan;
            GetSprite<UIForJingYingJieSuan>("UIForZhanDouJieSuan").Initialize();
			GamePlayer.Instance.jingyingbenFight=false;
        }
    }

    //开场动画
    public void RecvJYChouJiang_Ask(ChuZheng.JYChouJiang_Ask netAnalysis)
    {
        // This panel also gets SetParent after Initialize; the other draw reply does not.
        Load<UIForJingYingChouJiang>("UIForChouJiang");
        GetSprite<UIForJingYingChouJiang>("UIForChouJiang").data = netAnalysis;
		GetSprite<UIForJingYingChouJiang>("UIForChouJiang").Initialize();
		GetSprite<UIForJingYingChouJiang>("UIForChouJiang").SetParent(this);
    }

    //连续登录
    void checkLingJiang()
    {
        // The request carries this panel. Recv_NetLianXuDengLu_JinRu takes the same message type.
        gamelogic.SendMsg(new NetLianXuDengLu.JinRu(this));
    }

    //连续登录封包
    public void Recv_NetLianXuDengLu_JinRu(NetLianXuDengLu.JinRu netAnalysis)
    {
        // Only flag 1 shows the reward group, and the whole packet is handed to CleateLabel. Any
        // other flag does nothing.
        if (netAnalysis.flag == 1)
        {
            //显示灵将
            Load("LianXuLingJing_Group");
            GetSprite<LianXu_Group>("LianXuLingJing_Group").Initialize();
            GetSprite<LianXu_Group>("LianXuLingJing_Group").SetParent(this);
            GetSprite<LianXu_Group>("LianXuLingJing_Group").CleateLabel(netAnalysis);
        }
    }
    #endregion
}
