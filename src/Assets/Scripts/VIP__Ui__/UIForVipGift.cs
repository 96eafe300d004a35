/*
 * A VIP gift panel with up to five tier buttons, yuan1 to yuan5. Initialize wires the item and the
 * buttons, then requests the current status. RecvGetCurStatus stores that reply, labels the tiers,
 * hides the unused ones and shows tier 0. Each tier handler sets countIndex, shows that tier's
 * slice of the flat gift array and loads its general card. OnLingqu claims the tier at countIndex.
 * RecvGetCurGift writes the new resource values, refreshes the main labels, destroys the panel and
 * lists what was received.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using Newtonsoft;
using Newtonsoft.Json;
using System.Collections.Generic;

public class UIForVipGift : CLUIPanel
{
    /// <summary>
    /// The selected tier, from 0 to 4. It indexes idList, countList and genList when claiming and
    /// when building the reward messages.
    /// </summary>
    public int countIndex = 0;
    public int genCountIndex = 0;
    /// <summary>
    /// The number of gifts in each tier. The gifts of all tiers sit back to back in the reply's
    /// gift array, so tier k starts at countList[0] + … + countList[k-1].
    /// </summary>
    public int[] countList;
    public string[] strList;
    /// <summary>
    /// The ids to send when claiming, one per tier, indexed by countIndex.
    /// </summary>
    public int[] idList;
    public NetVipGift.gen[] m_genAnalysis;
    /// <summary>
    /// Null until a status reply with flag 1 arrives. The tier handlers, On_send and RecvGetCurGift
    /// all dereference it, so they depend on that reply.
    /// </summary>
    private NetVipGift.GetCurStatus m_netAnalysis = null;
    /// <summary>
    /// Set by OnLingqu when only one id is left. It tells RecvGetCurGift to also remove the gift
    /// entry from the parent list.
    /// </summary>
    private bool theEndGift = false;
    private int curPageNo = 0;
    private int pageAllCount = 0;
    /// <summary>
    /// Holds the transform of the card most recently loaded by On_send.
    /// </summary>
    public Transform _DelTransform;
    protected override string sprites()
    {
        // Handlers and SetLevelList look up tier buttons by their first field, yuan1 to yuan5, not
        // by the path in the second field. SetLevelList builds these names from a counter, so they
        // must stay numbered.
        string aString =
        @"
		guanbi,			guanbi,			Button;
		Item,			Item,			Item;
		lingqu,			lingqu,			Button;
		yuan2,		yuanFifty,		Button;
		yuan5,	yuanFiveHund,	Button;
		yuan3,		yuanHund,		Button;
		yuan1,		yuanOne,		Button;
		yuan4,	yuanTwoHund,	Button;
		First,			First/Group,	Group;
		List,			First/List,		List;
		totalPay,		totalPay,		Label;
		totalPayLabel,	totalPayLabel,	Label;
		wupinkuang,			wupinkuang,				Button;
		Label_wupinming,		Label_wupinming,	Label;
		";
        return aString;
    }

    protected override string resources()
    {
        string aString =
        @"
		VipFirstResource,	UIPrefabs/UIVIPFistForGift,	Group;
		";
        return aString;
    }

    private void InitList()
    {
        GetSprite<CLUIList>("List").SetParent(this);
        GetSprite<CLUIList>("List").Initialize();

    }

    /// <summary>
    /// theEndGift and needAddBottom are set before base.Initialize runs. The status request goes
    /// out last, and its reply arrives in RecvGetCurStatus.
    /// </summary>
    public override void Initialize()
    {
        theEndGift = false;
        needAddBottom = false;
        base.Initialize();
        InitItem();
        InitButton();
		((MainForMyCountry)gamelogic).SendMsg(new NetVipGift.GetCurStatus(this));
        // Tier 1 is highlighted before any data arrives, matching the tier 0 slice that
        // RecvGetCurStatus shows first.
        GetSprite<CLUIItem>("Item").ShowSprite("yuan1", true);
    }

    /// <summary>
    /// Flag 1 means gifts are available. Flag 0 means everything has been claimed, so the claim
    /// controls are hidden and a notice is shown. Any other flag does nothing.
    /// </summary>
    public void RecvGetCurStatus(NetVipGift.GetCurStatus netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            InitList();
            GetSprite<SpriteText>("totalPayLabel").Text = netAnalysis.total_pay.ToString();
            countList = netAnalysis.countList;                           //每个礼包一共多少个礼物
            m_genAnalysis = netAnalysis.genList;                           //武将卡
            idList = netAnalysis.idList;                                 //领取礼包需要发送的id
            SetLevelList(netAnalysis.nameList);
            SetVIPButton();
            // The arguments are start and end offsets into the flat gift array. Tier 0 covers 0 to
            // countList[0].
            GetSprite<ListForVipGift>("List").SetList(netAnalysis, 0, netAnalysis.countList[0]);
            // This is stored before On_send, which reads genList from it.
            m_netAnalysis = netAnalysis;
            On_send(0);
        }
        else if (netAnalysis.flag == 0)
        {
            countList = netAnalysis.countList;
            SetVIPButton();
            // Controls are hidden by scaling them to zero, not by deactivating them.
            GetSprite<UIButton>("wupinkuang").transform.localScale = Vector3.zero;
            GameObject.Find("Item/yuanOne").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("lingqu").transform.localScale = Vector3.zero;
            GMLog.CreatGMLog("礼包全领完了，请期待下一版本的礼包!", CLUILabel.Enum_NormalColor.Huang,0.2f);
        }
        
    }

    /// <summary>
    /// Loads a VipFirstResource instance named FirstHead, parents it under First/Group, places it
    /// at a fixed world position and gives it the general card genList[_index].
    /// </summary>
    void On_send(int _index)
    {
        if (m_netAnalysis.genList[_index].country_id == -100)
        {
            Load("VipFirstResource", "FirstHead");
            GetSprite<FirstForVipGift>("FirstHead").Initialize();
            _DelTransform = GetSprite<FirstForVipGift>("FirstHead").transform;
            GetSprite<FirstForVipGift>("FirstHead").transform.parent = this.transform.FindChild("First/Group");
            // A world position, set after reparenting.
            GetSprite<FirstForVipGift>("FirstHead").transform.position = new Vector3(810, 1000, 1973);
            GetSprite<FirstForVipGift>("FirstHead").SetWuJiangKa(m_netAnalysis.genList[_index]);
        }
        else
        {
            Load("VipFirstResource", "FirstHead");
            GetSprite<FirstForVipGift>("FirstHead").Initialize();
            _DelTransform = GetSprite<FirstForVipGift>("FirstHead").transform;
            GetSprite<FirstForVipGift>("FirstHead").transform.parent = this.transform.FindChild("First/Group");
            GetSprite<FirstForVipGift>("FirstHead").transform.position = new Vector3(810, 1000, 1973);
            GetSprite<FirstForVipGift>("FirstHead").SetWuJiangKa(m_netAnalysis.genList[_index]);
        }


    }
    /// <summary>
    /// When only one id remains, this claim is the last one, so theEndGift is set and the parent's
    /// camera is updated. The parent must be a DaLiBaoListForMyCountry, or the as-cast yields null
    /// and the call throws.
    /// </summary>
    void OnLingqu()
    {
        // idList is indexed by countIndex, so it needs an entry for the selected tier.
        if (idList.Length == 1)
        {
            ((MainForMyCountry)gamelogic).SendMsg(new NetVipGift.GetCurGift(this, idList[countIndex]));
            theEndGift = true;
            (uiParent as DaLiBaoListForMyCountry).UpdateCamera();
        }
        else
        {
            ((MainForMyCountry)gamelogic).SendMsg(new NetVipGift.GetCurGift(this, idList[countIndex]));
        }

    }
    /// <summary>
    /// Names go to Item and are drawn as numbers on the tier buttons. i starts at 1, so yuan1 gets
    /// _list[0]. A sixth name would look for yuan6, which is not declared.
    /// </summary>
    private void SetLevelList(string[] _list)
    {
        GetSprite<ItemForVipGift>("Item").SetLevelList(_list);
        for (int i = 1; i <= _list.Length; i++)
        {
            GetSprite<UIButton>("yuan" + i.ToString()).GetComponentInChildren<NumberMaker>().MakeNum(_list[i-1]);
        }
    }
    /// <summary>
    /// Hides every tier button whose index is at least countList.Length. For example, length 3
    /// hides yuan4 and yuan5, while length 5 or more hides none.
    /// </summary>
    private void SetVIPButton()
    {
        if (countList.Length < 1)
        {
            GetSprite<UIButton>("yuan5").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("yuan4").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("yuan3").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("yuan2").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("yuan1").transform.localScale = Vector3.zero;
        }
        else if (countList.Length < 2)
        {
            GetSprite<UIButton>("yuan5").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("yuan4").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("yuan3").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("yuan2").transform.localScale = Vector3.zero;
        }
        else if (countList.Length < 3)
        {
            GetSprite<UIButton>("yuan5").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("yuan4").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("yuan3").transform.localScale = Vector3.zero;
        }
        else if (countList.Length < 4)
        {
            GetSprite<UIButton>("yuan5").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("yuan4").transform.localScale = Vector3.zero;
        }
        else if (countList.Length < 5)
        {
            GetSprite<UIButton>("yuan5").transform.localScale = Vector3.zero;
        }
    }
    public void RecvGetCurGift(NetVipGift.GetCurGift netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // On the last gift, the czdlbContainer entry is removed from the parent's scroll list
            // and czdlb is set to 1.
            if (theEndGift)
            {
                (uiParent as DaLiBaoListForMyCountry).scrollList.RemoveItem(GameObject.Find("UIMainForMyCountry/dalibao").transform.GetComponent<DaLiBaoListForMyCountry>().GetSprite<UIListItemContainer>("czdlbContainer"), true);
                GamePlayer.Instance.users.czdlb = 1;
            }
            // Each reply value is assigned directly, not added. A value of 0 leaves the player's
            // current value untouched.
            if (netAnalysis.coin != 0)
            {
                GamePlayer.Instance.users.coin_num = netAnalysis.coin;
            }
            if (netAnalysis.gold != 0)
            {
                GamePlayer.Instance.users.gold_num = netAnalysis.gold;
            }
            if (netAnalysis.food != 0)
            {
                GamePlayer.Instance.users.food_num = netAnalysis.food;
            }
            if (netAnalysis.soldier != 0)
            {
                GamePlayer.Instance.users.sol_num = netAnalysis.soldier;
            }
            if (netAnalysis.pop != 0)
            {
                GamePlayer.Instance.users.pop_num = netAnalysis.pop;
            }
            if (netAnalysis.order != 0)
            {
                GamePlayer.Instance.users.order_num = netAnalysis.order;
            }
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            // Unity destroys the object at the end of the frame, so the message building below
            // still runs with this component's fields.
            Destroy(gameObject);

            // One slot per gift in the tier plus one for the general card. For example, with
            // countList {2,3} and countIndex 1, allNum is 2, mString has 4 slots, gifts 2 to 4
            // fill the first three and genList[1] fills the last.
            string[] mString = new string[m_netAnalysis.countList[countIndex] + 1];
            int allNum = 0;
            for (int i = 0; i < countIndex; i++)
            {
                allNum += m_netAnalysis.countList[i];
            }
            for (int i = 0; i < mString.Length - 1; i++)
            {
                mString[i] = "恭喜您获得" + m_netAnalysis.gift[allNum + i].name + " * " + m_netAnalysis.gift[allNum + i].count.ToString();
            }
            mString[mString.Length - 1] = "恭喜您获得" + m_netAnalysis.genList[countIndex].name + " * " + m_netAnalysis.genList[countIndex].count.ToString();
            GMLog.CreatGMLog(mString, mString.Length, 30, CLUILabel.Enum_NormalColor.baise);
        }
        else
        {
            // On failure, the server's reason text is shown, and the panel stays open.
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang,0.2f);
        }
    }

    private void InitItem()
    {
        GetSprite<CLUIItem>("Item").SetParent(this);
        GetSprite<CLUIItem>("Item").Initialize();
    }

    /// <summary>
    /// Method names are strings and must match the handler names exactly.
    /// </summary>
    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        GetSprite<UIButton>("lingqu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("lingqu").methodToInvoke = "OnLingqu";

        GetSprite<UIButton>("yuan2").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("yuan2").methodToInvoke = "OnYuanFifty";

        GetSprite<UIButton>("yuan5").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("yuan5").methodToInvoke = "OnYuanFiveHund";

        GetSprite<UIButton>("yuan3").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("yuan3").methodToInvoke = "OnYuanHund";

        GetSprite<UIButton>("yuan1").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("yuan1").methodToInvoke = "OnYuanOne";

        GetSprite<UIButton>("yuan4").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("yuan4").methodToInvoke = "OnYuanTwoHund";

    }


    void OnGuanBi()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Each tier handler highlights its button, sets countIndex, shows that tier's slice and loads
    /// its card. The slice starts at the sum of the earlier tiers' counts.
    /// </summary>
    void OnYuanOne()
    {
        GetSprite<CLUIItem>("Item").ShowSprite("yuan1", true);
        countIndex = 0;
        GetSprite<ListForVipGift>("List").SetList(m_netAnalysis, 0, m_netAnalysis.countList[0]);
        On_send(0);
    }

    void OnYuanFifty()
    {
        GetSprite<CLUIItem>("Item").ShowSprite("yuan2", true);
        countIndex = 1;
        // For example, with countList {4,6}, tier 1 shows offsets 4 to 10.
        GetSprite<ListForVipGift>("List").SetList(m_netAnalysis, m_netAnalysis.countList[0], m_netAnalysis.countList[0] + m_netAnalysis.countList[1]);
        On_send(1);
    }

    void OnYuanHund()
    {
        GetSprite<CLUIItem>("Item").ShowSprite("yuan3", true);
        countIndex = 2;
        // The offset is the sum of tiers 0 and 1. A tier beyond countList's length would throw,
        // and SetVIPButton hides those buttons.
        int allNum = m_netAnalysis.countList[0] + m_netAnalysis.countList[1];
        GetSprite<ListForVipGift>("List").SetList(m_netAnalysis, allNum, allNum + m_netAnalysis.countList[2]);
        On_send(2);
    }

    void OnYuanTwoHund()
    {
        GetSprite<CLUIItem>("Item").ShowSprite("yuan4", true);
        countIndex = 3;

        int allNum = m_netAnalysis.countList[0] + m_netAnalysis.countList[1] + m_netAnalysis.countList[2];
        GetSprite<ListForVipGift>("List").SetList(m_netAnalysis, allNum, allNum + m_netAnalysis.countList[3]);
        On_send(3);
    }

    void OnYuanFiveHund()
    {
        GetSprite<CLUIItem>("Item").ShowSprite("yuan5", true);
        countIndex = 4;

        // The start offset is the sum of the four earlier tiers.
        int allNum = m_netAnalysis.countList[0] + m_netAnalysis.countList[1] + m_netAnalysis.countList[2] + m_netAnalysis.countList[3];
        GetSprite<ListForVipGift>("List").SetList(m_netAnalysis, allNum, allNum + m_netAnalysis.countList[4]);
        On_send(4);
    }
}
