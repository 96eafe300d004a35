/*
 * Runs a panel in which the player walks a chosen general through five boxes per round and spends
 * coin, gold or VIP rank to refresh them. Initialize wires the buttons, hides the item sprites and
 * asks the server for status through gamelogic.SendMsg. Each request is answered by a matching
 * RecvNetTanxian_* method on this panel. Four fields carry state between these calls: m_nBoxId,
 * m_nCurPower, m_nGeneID and m_nVIP. Every status reply resets the round to box 1. Btn_Chufa opens
 * the next box, and Yield_Chufa animates the walk, shows the reward and advances m_nBoxId. Refresh
 * and close actions taken mid-round first load a prompt group, whose confirm calls back into one
 * of the public Queren* methods.
 */
using UnityEngine;
using System.Collections;

public class UIForTanxian : CLUIPanel1
{
	#region 宝箱状态数据
	/// <summary>
	/// Compared against dataExplore[i].status; any other status leaves that box's sprite hidden, as
	/// InitItem left it.
	/// </summary>
	private const int m_nStatusNormal = 0;		// 正常可开
	private const int m_nStatusOpen = 1;		// 已开状态
	#endregion

    #region  宝箱ID常量
    /// <summary>
    /// Indices into dataExplore for SetTanhao: m_n_0 through m_n_4 feed BaoxiangItem_1 through
    /// BaoxiangItem_5.
    /// </summary>
    private const int m_n_0 = 0;
    private const int m_n_1 = 1;
    private const int m_n_2 = 2;
    private const int m_n_3 = 3;
    private const int m_n_4 = 4;
    private const int m_n_5 = 5;
    #endregion

    #region 当前武将数据
    /// <summary>
    /// Set from the status and changeGeneral replies, and forced to 10 after a raiseGenePower
    /// success; while it is zero, box_Open is not sent.
    /// </summary>
    private int m_nCurPower;

    /// <summary>
    /// Compared against 5 in OnBtn_VIPshuaxin.
    /// </summary>
    private int m_nVIP;
    /// <summary>
    /// General id sent with box_Open and raiseGenePower.
    /// </summary>
    private int m_nGeneID;
    #endregion

    /// <summary>
    /// 1-based index of the next box to open, from 1 to 6; any value above 1 means a box was
    /// already opened this round, so refresh and close ask for confirmation first.
    /// </summary>
    private int m_nBoxId = 1;


    public UIForTanxian()
    {
    }

    /// <summary>
    /// The first column holds the keys this class passes to GetSprite; the last column matches the
    /// component type it asks for.
    /// </summary>
    protected override string sprites()
    {
        return @"
		BaoxiangItem_1,					BaoxiangItem_1,					Item;
		BaoxiangItem_2,					BaoxiangItem_2,					Item;
		BaoxiangItem_3,					BaoxiangItem_3,					Item;
		BaoxiangItem_4,					BaoxiangItem_4,					Item;
		BaoxiangItem_5,					BaoxiangItem_5,					Item;
		WuJiangKaItem,					WuJiangKaItem,					Item;
		Btn_Touxiang,					Btn_Touxiang,					Button;
		Btn_Tihuanwujiang,				Btn_Tihuanwujiang,				Button;
		Btn_Tanxianzhe,					Btn_Tanxianzhe,					Button;
		Btn_TanxianzheShadow,			Btn_TanxianzheShadow,			Button;
		Btn_Chufa,						Btn_Chufa,						Button;
		Btn_Tongbishuaxin,				Btn_Tongbishuaxin,				Button;
		Btn_Yuanbaoshuaxin,				Btn_Yuanbaoshuaxin,				Button;
		Btn_VIPshuaxin,					Btn_VIPshuaxin,					Button;
		guanbi,							guanbi,							Button;
		Label_Tanxianshengyucishu,		Label_Tanxianshengyucishu,		Label;
		Label_Tanxianshuoming_1,		Label_Tanxianshuoming_1,		Label;
		Label_Tanxianshuoming_2,		Label_Tanxianshuoming_2,		Label;
		Label_Tanxianshuoming_3,		Label_Tanxianshuoming_3,		Label;
		Label_Tanxianshuoming_4,		Label_Tanxianshuoming_4,		Label;
		Label_Tongbi,					Label_Tongbi,					Label;
		Label_Yuanbao,					Label_Yuanbao,					Label;
		Label_wujiangming,				Label_wujiangming,				Label;
		";
    }

    /// <summary>
    /// These groups and the UIForWuJiang panel are created only when Load is called with their
    /// first-column name.
    /// </summary>
    protected override string resources()
    {
        return @"
		YuanbaoshuaxintishiGroup,			UIPrefabs/UIForCangbaodong/UIForTanxian/YuanbaoshuaxintishiGroup,			Group;
		VIPshuaxintishiGroup,				UIPrefabs/UIForCangbaodong/UIForTanxian/VIPshuaxintishiGroup,				Group;
		ShoucitanxiantishiGroup,			UIPrefabs/UIForCangbaodong/UIForTanxian/ShoucitanxiantishiGroup,			Group;
		TanbaochenggongGroup,				UIPrefabs/UIForCangbaodong/UIForTanxian/TanbaochenggongGroup,				Group;
		Tanxiankaishitishi_TongbiGroup,		UIPrefabs/UIForCangbaodong/UIForTanxian/Tanxiankaishitishi_TongbiGroup,		Group;
		Tanxiankaishitishi_YuanbaoGroup,	UIPrefabs/UIForCangbaodong/UIForTanxian/Tanxiankaishitishi_YuanbaoGroup,	Group;
		Tanxiankaishitishi_VIPGroup,		UIPrefabs/UIForCangbaodong/UIForTanxian/Tanxiankaishitishi_VIPGroup,		Group;
		Tanxiankaishitishi_GuanbiGroup,		UIPrefabs/UIForCangbaodong/UIForTanxian/Tanxiankaishitishi_GuanbiGroup,		Group;
		YuanbaojiatiliGroup,				UIPrefabs/UIForCangbaodong/UIForTanxian/YuanbaojiatiliGroup,				Group;
		UIForWuJiang,						UIPrefabs/UIForWuJiang,														Panel;
		";
    }

    /// <summary>
    /// Runs base setup first, then button and item setup, and only then asks for status, so the
    /// reply finds the items already initialized.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();

        InitButton();
        InitItem();

        gamelogic.SendMsg(new NetTanxian.get_cur_status(this));
    }

    private void InitButton()
    {
        // methodToInvoke holds a method name as a string, so renaming any On* handler needs its
        // string changed here too.
        GetSprite<UIButton>("Btn_Touxiang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Touxiang").methodToInvoke = "OnBtn_Touxiang";
        GetSprite<UIButton>("Btn_Tihuanwujiang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Tihuanwujiang").methodToInvoke = "OnBtn_Tihuanwujiang";
        GetSprite<UIButton>("Btn_Tanxianzhe").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Tanxianzhe").methodToInvoke = "OnBtn_Tanxianzhe";
        GetSprite<UIButton>("Btn_Chufa").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Chufa").methodToInvoke = "OnBtn_Chufa";
        GetSprite<UIButton>("Btn_Tongbishuaxin").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Tongbishuaxin").methodToInvoke = "OnBtn_Tongbishuaxin";
        GetSprite<UIButton>("Btn_Yuanbaoshuaxin").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Yuanbaoshuaxin").methodToInvoke = "OnBtn_Yuanbaoshuaxin";
        GetSprite<UIButton>("Btn_VIPshuaxin").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_VIPshuaxin").methodToInvoke = "OnBtn_VIPshuaxin";
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "Onguanbi";
    }

    private void InitItem()
    {
        // Each item is parented, initialized and hidden, so no box or card sprite shows until a
        // status reply picks one.
        GetSprite<CLUIItem>("BaoxiangItem_1").SetParent(this);
        GetSprite<CLUIItem>("BaoxiangItem_1").Initialize();
        GetSprite<CLUIItem>("BaoxiangItem_1").HideAllSprite();
        GetSprite<CLUIItem>("BaoxiangItem_2").SetParent(this);
        GetSprite<CLUIItem>("BaoxiangItem_2").Initialize();
        GetSprite<CLUIItem>("BaoxiangItem_2").HideAllSprite();
        GetSprite<CLUIItem>("BaoxiangItem_3").SetParent(this);
        GetSprite<CLUIItem>("BaoxiangItem_3").Initialize();
        GetSprite<CLUIItem>("BaoxiangItem_3").HideAllSprite();
        GetSprite<CLUIItem>("BaoxiangItem_4").SetParent(this);
        GetSprite<CLUIItem>("BaoxiangItem_4").Initialize();
        GetSprite<CLUIItem>("BaoxiangItem_4").HideAllSprite();
        GetSprite<CLUIItem>("BaoxiangItem_5").SetParent(this);
        GetSprite<CLUIItem>("BaoxiangItem_5").Initialize();
        GetSprite<CLUIItem>("BaoxiangItem_5").HideAllSprite();

        GetSprite<CLUIItem>("WuJiangKaItem").SetParent(this);
        GetSprite<CLUIItem>("WuJiangKaItem").Initialize();
        GetSprite<CLUIItem>("WuJiangKaItem").HideAllSprite();
    }

    /// <summary>
    /// Only flag 1 is handled; any other flag leaves the panel unchanged.
    /// </summary>
    public void RecvNetTanxian_get_cur_status(NetTanxian.get_cur_status netAnaysis)
    {
        if (netAnaysis.flag == 1)
        {
            GetSprite<SpriteText>("Label_Tanxianshengyucishu").Text = "今日剩余探险机会还有" + netAnaysis.expl_left.ToString()  + "次。";
            GetSprite<SpriteText>("Label_Tongbi").Text = netAnaysis.coin_num.ToString();
            GetSprite<SpriteText>("Label_Yuanbao").Text = netAnaysis.gold_num.ToString();

            GetSprite<SpriteText>("Label_wujiangming").Text = netAnaysis.expl_generalName.ToString();
            GUIUtils.SetButtonTexture(GetSprite<UIButton>("Btn_Touxiang"), netAnaysis.expl_generalPic);
            m_nGeneID = netAnaysis.expl_generalId;
            m_nCurPower = netAnaysis.curPower;
            m_nVIP = netAnaysis.vip;

            // Every status reply restarts at box 1, whatever dataExplore reports as already open.
            m_nBoxId = 1;

            ((UIForTanxianzhe)((transform.Find("Btn_Tanxianzhe")).GetComponent("UIForTanxianzhe"))).moveLock = false;
            ((UIForTanxianzheShadow)((transform.Find("Btn_TanxianzheShadow")).GetComponent("UIForTanxianzheShadow"))).moveLock = false;
            // Puts the walker and its shadow back at their start points, with the shadow 30 units
            // lower, after their movement locks are cleared.
            GetSprite<UIButton>("Btn_Tanxianzhe").transform.localPosition = new Vector3(-357, -80, -2);
            GetSprite<UIButton>("Btn_TanxianzheShadow").transform.localPosition = new Vector3(-357, -110, -2);

            // Expects at least five entries in dataExplore; entry i drives BaoxiangItem_(i+1), so
            // i = 0 sets BaoxiangItem_1.
            for (int i = 0 ; i < 5 ; i++)
            {
                switch (netAnaysis.dataExplore[i].status)
                {
                    case m_nStatusNormal:
                        GetSprite<CLUIItem>("BaoxiangItem_" + (i + 1).ToString()).ShowSprite("Normal");
                        break;
                    case m_nStatusOpen:
                        GetSprite<CLUIItem>("BaoxiangItem_" + (i + 1).ToString()).ShowSprite("Open");
                        break;
                }
            }

            GetSprite<UIForBaoxiangItem>("BaoxiangItem_1").SetTanhao(netAnaysis.dataExplore[m_n_0]);
            GetSprite<UIForBaoxiangItem>("BaoxiangItem_2").SetTanhao(netAnaysis.dataExplore[m_n_1]);
            GetSprite<UIForBaoxiangItem>("BaoxiangItem_3").SetTanhao(netAnaysis.dataExplore[m_n_2]);
            GetSprite<UIForBaoxiangItem>("BaoxiangItem_4").SetTanhao(netAnaysis.dataExplore[m_n_3]);
            GetSprite<UIForBaoxiangItem>("BaoxiangItem_5").SetTanhao(netAnaysis.dataExplore[m_n_4]);

            // Quality 0 to 5 shows the card sprite named by that digit; any other value leaves the
            // card as it was.
            switch (netAnaysis.quality)
            {
                case 0 :
                    GetSprite<CLUIItem>("WuJiangKaItem").ShowSprite("0");
                    break;
                case 1 :
                    GetSprite<CLUIItem>("WuJiangKaItem").ShowSprite("1");
                    break;
                case 2 :
                    GetSprite<CLUIItem>("WuJiangKaItem").ShowSprite("2");
                    break;
                case 3 :
                    GetSprite<CLUIItem>("WuJiangKaItem").ShowSprite("3");
                    break;
                case 4 :
                    GetSprite<CLUIItem>("WuJiangKaItem").ShowSprite("4");
                    break;
                case 5 :
                    GetSprite<CLUIItem>("WuJiangKaItem").ShowSprite("5");
                    break;
            }
        }
    }

    /// <summary>
    /// Opens the general picker and routes its chuzheng button to TiHuanWuJiang.
    /// </summary>
    private void OnBtn_Tihuanwujiang()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Load("UIForWuJiang");
        GetSprite<UIForWuJiang>("UIForWuJiang").Initialize();
        GetSprite<UIForWuJiang>("UIForWuJiang").SetWuJiangKaButton("chuzheng", this, "TiHuanWuJiang");
    }

    private void TiHuanWuJiang()
    {
        // Reads the picked id from the picker panel, so that panel must still exist when this
        // runs.
        gamelogic.SendMsg(new NetTanxian.changeGeneral(this, GetSprite<UIForWuJiang>("UIForWuJiang").curChuZhengGenId));
    }

    public void RecvNetTanxian_TiHuanWuJiang(NetTanxian.changeGeneral netAnaysis)
    {
        if (netAnaysis.flag == 1)
        {
            // Unity delays Destroy until after the current frame's update, so the picker can still
            // be read on the next line.
            Object.Destroy(GetSprite<UIForWuJiang>("UIForWuJiang").gameObject);
            m_nGeneID = GetSprite<UIForWuJiang>("UIForWuJiang").curChuZhengGenId;
            GetSprite<SpriteText>("Label_wujiangming").Text = netAnaysis.genName;
            GUIUtils.SetButtonTexture(GetSprite<UIButton>("Btn_Touxiang"), netAnaysis.head);
            m_nCurPower = netAnaysis.curPower;

            switch (netAnaysis.quality)
            {
                case 0:
                    GetSprite<CLUIItem>("WuJiangKaItem").ShowSprite("0");
                    break;
                case 1:
                    GetSprite<CLUIItem>("WuJiangKaItem").ShowSprite("1");
                    break;
                case 2:
                    GetSprite<CLUIItem>("WuJiangKaItem").ShowSprite("2");
                    break;
                case 3:
                    GetSprite<CLUIItem>("WuJiangKaItem").ShowSprite("3");
                    break;
                case 4:
                    GetSprite<CLUIItem>("WuJiangKaItem").ShowSprite("4");
                    break;
                case 5:
                    GetSprite<CLUIItem>("WuJiangKaItem").ShowSprite("5");
                    break;
            }
        }
    }

    /// <summary>
    /// Box 1 shows a first-time prompt instead of sending anything; for later boxes, zero power
    /// means the click does nothing.
    /// </summary>
    private void OnBtn_Chufa()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        if (m_nBoxId == 1)
        {
            Load("ShoucitanxiantishiGroup");
            GetSprite<UIForShoucitanxiantishiGroup>("ShoucitanxiantishiGroup").Initialize();
        }
        else
        {
            if (m_nCurPower != 0)
            {
                gamelogic.SendMsg(new NetTanxian.box_Open(this, m_nGeneID, m_nBoxId));
            }
        }
    }

    /// <summary>
    /// Public for a prompt to call; with zero power it offers the gold-for-power group instead of
    /// opening a box.
    /// </summary>
    public void Querentanxian()
    {

        if (m_nCurPower != 0)
        {
            gamelogic.SendMsg(new NetTanxian.box_Open(this, m_nGeneID, m_nBoxId));
        }
        else
        {
            Load("YuanbaojiatiliGroup");
            GetSprite<UIForYuanbaojiatiliGroup>("YuanbaojiatiliGroup").Initialize();
        }
    }

    /// <summary>
    /// Asks for status again, which also resets m_nBoxId to 1 and the walker positions.
    /// </summary>
    public void Quxiaotanxian()
    {
        gamelogic.SendMsg(new NetTanxian.get_cur_status(this));
    }

    /// <summary>
    /// On success the reply is handed to the walking coroutine; reason 1 shows a message, reason 3
    /// opens the gold-for-power group, and other reasons are silent.
    /// </summary>
    public void RecvNetTanxian_Chufa(NetTanxian.box_Open netAnaysis)
    {
        if (netAnaysis.flag == 1)
        {
			StartCoroutine (Yield_Chufa(netAnaysis));
		}
		else
		{
			if(netAnaysis.reason == 1)
			{
				GMLog.CreatGMLog("您今日探宝轮数已用完, 明天再来吧。", CLUILabel.Enum_NormalColor.Huang, 0.2f);
			}
			else if(netAnaysis.reason == 3)
			{
                Load("YuanbaojiatiliGroup");
                GetSprite<UIForYuanbaojiatiliGroup>("YuanbaojiatiliGroup").Initialize();
			}
		}
    }

    private IEnumerator Yield_Chufa(NetTanxian.box_Open netAnaysis)
    {
        UIForTanxianzhe Tanxianzhe = transform.Find("Btn_Tanxianzhe").GetComponent<UIForTanxianzhe>();
        Tanxianzhe.SetStart();
        UIForTanxianzheShadow Shadow = transform.Find("Btn_TanxianzheShadow").GetComponent<UIForTanxianzheShadow>();
        Shadow.SetStart();

        // The remaining-count label uses expl_left from this reply, not from a fresh status.
        GetSprite<SpriteText>("Label_Tanxianshengyucishu").Text = "今日剩余探险机会还有" + netAnaysis.expl_left.ToString() + "次。";

		// These buttons stay disabled during the walk, so no second open, refresh or general
		// change can start before m_nBoxId advances.
		GetSprite<UIButton>("Btn_Chufa").SetControlState (UIButton.CONTROL_STATE.DISABLED);
		GetSprite<UIButton>("Btn_Tongbishuaxin").SetControlState (UIButton.CONTROL_STATE.DISABLED);
		GetSprite<UIButton>("Btn_Yuanbaoshuaxin").SetControlState (UIButton.CONTROL_STATE.DISABLED);
		GetSprite<UIButton>("Btn_VIPshuaxin").SetControlState (UIButton.CONTROL_STATE.DISABLED);
		GetSprite<UIButton>("Btn_Tihuanwujiang").SetControlState (UIButton.CONTROL_STATE.DISABLED);

        // Checks every frame until the walker's distance reaches its range; if it never does, the
        // buttons stay disabled.
        while (Tanxianzhe.m_nTanxianzheDistance < Tanxianzhe.m_nTanxianzheRange)
        {
            yield return null;
        }

        GetSprite<SpriteText>("Label_Tanxianshuoming_1").Text = "搜索完成，请继续前进。";
        GetSprite<SpriteText>("Label_Tanxianshuoming_2").Text = string.Empty;
        GetSprite<SpriteText>("Label_Tanxianshuoming_3").Text = string.Empty;
        GetSprite<SpriteText>("Label_Tanxianshuoming_4").Text = string.Empty;

        Load("TanbaochenggongGroup");
        GetSprite<UIForTanbaochenggongGroup>("TanbaochenggongGroup").Initialize();
        GetSprite<UIForTanbaochenggongGroup>("TanbaochenggongGroup").ShowTanbaojieguo(netAnaysis);
        // An att_value of zero means no reward to show: the reward text is cleared and the
        // jiangpin button is shrunk to zero scale, while the news text is still shown.
        if (netAnaysis.att_value != 0)
        {
            GetSprite<UIForTanbaochenggongGroup>("TanbaochenggongGroup").GetSprite<SpriteText>("tishixinxi_Label").Text = netAnaysis.attr_name + "X" + netAnaysis.att_value.ToString();
            GUIUtils.SetButtonTexture(GetSprite<UIForTanbaochenggongGroup>("TanbaochenggongGroup").GetSprite<UIButton>("jiangpin"), netAnaysis.pic);
            GetSprite<UIForTanbaochenggongGroup>("TanbaochenggongGroup").GetSprite<SpriteText>("tanbaoxinxi_Label").Text = netAnaysis.news;
        }
        else
        {
            GetSprite<UIForTanbaochenggongGroup>("TanbaochenggongGroup").GetSprite<SpriteText>("tishixinxi_Label").Text = string.Empty;
            GetSprite<UIForTanbaochenggongGroup>("TanbaochenggongGroup").GetSprite<SpriteText>("tanbaoxinxi_Label").Text = netAnaysis.news;
            GetSprite<UIForTanbaochenggongGroup>("TanbaochenggongGroup").GetSprite<UIButton>("jiangpin").transform.localScale = new Vector3(0, 0, 0);
        }

        // Marks the current box opened, then advances; for example, after box 5 opens, m_nBoxId
        // becomes 6.
        GetSprite<CLUIItem>("BaoxiangItem_" + m_nBoxId.ToString()).ShowSprite("Open");
        ++m_nBoxId;

		// Adds the reward to the local player totals by matching attr_name exactly, then refreshes
		// the main UI labels; a name with no match changes no total.
		if (netAnaysis.attr_name.Equals ("获得人口")) {
			GamePlayer.Instance.users.pop_num += netAnaysis.att_value;
		}
		if (netAnaysis.attr_name.Equals ("获得军令")) {
			GamePlayer.Instance.users.order_num += netAnaysis.att_value;
		}
		if (netAnaysis.attr_name.Equals ("获得粮草")) {
			GamePlayer.Instance.users.food_num += netAnaysis.att_value;
		}
		if (netAnaysis.attr_name.Equals ("获得铜币")) {
			GamePlayer.Instance.users.coin_num += netAnaysis.att_value;
		}
		if (netAnaysis.attr_name.Equals ("获得士兵")) {
			GamePlayer.Instance.users.sol_num += netAnaysis.att_value;
		}
		if (netAnaysis.attr_name.Equals ("获得元宝")) {
			GamePlayer.Instance.users.gold_num += netAnaysis.att_value;
		}

		UnityEngine.GameObject.FindWithTag ("UIMain").GetComponent<UIMainForMyCountry> ().SetLabel ();
			
        // After the fifth box, the help text is restored and status is requested again, which sets
        // m_nBoxId back to 1.
        if (m_nBoxId == 6)
        {
            GetSprite<SpriteText>("Label_Tanxianshuoming_1").Text = "【1】每日可探险5轮，每轮有5个随机时间，可手动刷新事件品质。";
            GetSprite<SpriteText>("Label_Tanxianshuoming_2").Text = "【2】宝箱品质分为5种，绿<蓝<紫<黄<红";
            GetSprite<SpriteText>("Label_Tanxianshuoming_3").Text = "【3】点击出发按钮开始寻宝，每次寻宝消耗1点武将体力";
            GetSprite<SpriteText>("Label_Tanxianshuoming_4").Text = "【4】寻宝次数每日0时刷新。";
            gamelogic.SendMsg(new NetTanxian.get_cur_status(this));
        }

		// The buttons come back on half a second after the result is shown.
		yield return new WaitForSeconds(0.5f);

        GetSprite<UIButton>("Btn_Chufa").SetControlState(UIButton.CONTROL_STATE.NORMAL);
        GetSprite<UIButton>("Btn_Tongbishuaxin").SetControlState(UIButton.CONTROL_STATE.NORMAL);
        GetSprite<UIButton>("Btn_Yuanbaoshuaxin").SetControlState(UIButton.CONTROL_STATE.NORMAL);
        GetSprite<UIButton>("Btn_VIPshuaxin").SetControlState(UIButton.CONTROL_STATE.NORMAL);
        GetSprite<UIButton>("Btn_Tihuanwujiang").SetControlState(UIButton.CONTROL_STATE.NORMAL);
    }

    /// <summary>
    /// Sends the power-restore request for the current general.
    /// </summary>
    public void Querenjiatili()
    {
        gamelogic.SendMsg(new NetTanxian.raiseGenePower(this, m_nGeneID));
    }

    public void RecvNetTanxian_RaiseGenePower(NetTanxian.raiseGenePower netAnaysis)
    {
        if (netAnaysis.flag == 1)
        {
            // Power is set to 10 locally rather than read from the reply.
            m_nCurPower = 10;
            GMLog.CreatGMLog("您的武将体力值恢复成功.", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
        else
        {
            switch(netAnaysis.reason)
            {
                case 1000 :
                    GMLog.CreatGMLog("您的元宝数不足.", CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    break;
            }
            
        }
    }

    /// <summary>
    /// Before any box is opened (m_nBoxId 1) the coin refresh is sent at once; after that, a prompt
    /// group asks first.
    /// </summary>
    private void OnBtn_Tongbishuaxin()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        if (m_nBoxId > 1)
        {
            Load("Tanxiankaishitishi_TongbiGroup");
            GetSprite<UIForTanxiankaishitishi_TongbiGroup>("Tanxiankaishitishi_TongbiGroup").Initialize();

        }
        else
        {
            gamelogic.SendMsg(new NetTanxian.coin_Refresh(this));
        }
    }

    public void Querentongbishuaxin()
    {
        gamelogic.SendMsg(new NetTanxian.coin_Refresh(this));
    }

    /// <summary>
    /// On success, status is requested again, which resets m_nBoxId, and currCoin is copied
    /// locally; the failure reason is compared as the string "1001".
    /// </summary>
    public void RecvNetTanxian_Tongbishuaxin(NetTanxian.coin_Refresh netAnaysis)
    {
        if (netAnaysis.flag == 1)
        {
			gamelogic.SendMsg(new NetTanxian.get_cur_status(this));
			GamePlayer.Instance.users.coin_num = netAnaysis.currCoin;
			UnityEngine.GameObject.FindWithTag ("UIMain").GetComponent<UIMainForMyCountry> ().SetLabel ();
        }
        else
        {
            if (netAnaysis.reason.Equals("1001"))
            {
                GMLog.CreatGMLog("您的铜币数不足.", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }
    }

    /// <summary>
    /// Both branches show a prompt; the confirm methods below send the same gold_Refresh request.
    /// </summary>
    private void OnBtn_Yuanbaoshuaxin()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        if (m_nBoxId > 1)
        {
            Load("Tanxiankaishitishi_YuanbaoGroup");
            GetSprite<UIForTanxiankaishitishi_YuanbaoGroup>("Tanxiankaishitishi_YuanbaoGroup").Initialize();
        }
        else
        {
            Load("YuanbaoshuaxintishiGroup");
            GetSprite<UIForYuanbaoshuaxintishiGroup>("YuanbaoshuaxintishiGroup").Initialize();
        }
    }

    /// <summary>
    /// Querenyuanbaoshuaxin and ShifouYuanbaoshuaxin both send gold_Refresh, one for each prompt
    /// group.
    /// </summary>
    public void Querenyuanbaoshuaxin()
    {
        gamelogic.SendMsg(new NetTanxian.gold_Refresh(this));
    }

    public void ShifouYuanbaoshuaxin()
    {
        gamelogic.SendMsg(new NetTanxian.gold_Refresh(this));
    }

    /// <summary>
    /// On success, status is requested again and currGold replaces the local gold count; only
    /// reason "1000" shows a message.
    /// </summary>
    public void RecvNetTanxian_Yuanbaoshuaxin(NetTanxian.gold_Refresh netAnaysis)
    {
        if (netAnaysis.flag == 1)
		{
			gamelogic.SendMsg(new NetTanxian.get_cur_status(this));
			GamePlayer.Instance.users.gold_num = netAnaysis.currGold;
			UnityEngine.GameObject.FindWithTag ("UIMain").GetComponent<UIMainForMyCountry> ().SetLabel ();
        }
        else
        {
            if (netAnaysis.reason.Equals("1000"))
            {
                GMLog.CreatGMLog("您的元宝数不足.", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }
    }

    /// <summary>
    /// VIP level 5 or higher is required; below that, 0 and 1 to 4 get different messages, and
    /// negative values show none.
    /// </summary>
    private void OnBtn_VIPshuaxin()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        if (m_nVIP >= 5)
        {
            if (m_nBoxId > 1)
            {
                Load("Tanxiankaishitishi_VIPGroup");
                GetSprite<UIForTanxiankaishitishi_VIPGroup>("Tanxiankaishitishi_VIPGroup").Initialize();
            }
            else
            {
                Load("VIPshuaxintishiGroup");
                GetSprite<UIForVIPshuaxintishiGroup>("VIPshuaxintishiGroup").Initialize();
            }
        }
        else
        {
            if (m_nVIP == 0)
            {
                GMLog.CreatGMLog("您还不是VIP用户，不能进行VIP刷新。", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else if (m_nVIP > 0 && m_nVIP < 5)
            {
                GMLog.CreatGMLog("您当前的VIP等级不足，不能进行VIP刷新。", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }
    }

    public void QuerenVIPshuaxin()
    {
        gamelogic.SendMsg(new NetTanxian.vip_Refresh(this));
    }

    /// <summary>
    /// Here the failure reasons are the strings "10", "20" and "1000"; any other reason is silent.
    /// </summary>
    public void RecvNetTanxian_VIPshuaxin(NetTanxian.vip_Refresh netAnaysis)
    {
        if (netAnaysis.flag == 1)
		{
			gamelogic.SendMsg(new NetTanxian.get_cur_status(this));
			GamePlayer.Instance.users.gold_num = netAnaysis.currGold;
			UnityEngine.GameObject.FindWithTag ("UIMain").GetComponent<UIMainForMyCountry> ().SetLabel ();
        }
        else
        {
            if (netAnaysis.reason.Equals("10"))
            {
                GMLog.CreatGMLog("您还不是VIP用户.", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else if (netAnaysis.reason.Equals("20"))
            {
                GMLog.CreatGMLog("您的VIP等级不够.", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
            else if (netAnaysis.reason.Equals("1000"))
            {
                GMLog.CreatGMLog("您的元宝数不足.", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }
    }

    /// <summary>
    /// Mid-round, closing asks for confirmation, which then calls Querenguanbi; before any box is
    /// opened, it closes at once.
    /// </summary>
    private void Onguanbi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");

        if (m_nBoxId > 1)
        {
            Load("Tanxiankaishitishi_GuanbiGroup");
            GetSprite<UIForTanxiankaishitishi_GuanbiGroup>("Tanxiankaishitishi_GuanbiGroup").Initialize();
        }
        else
        {
            PClose();
        }
    }

    public void Querenguanbi()
    {
        PClose();
    }
}
