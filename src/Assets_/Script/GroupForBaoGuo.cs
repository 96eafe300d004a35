/// <summary>
/// 包裹组件
/// 显示图标跟文本
/// </summary>
public class GroupForBaoGuo : CLUIGroup
{
    /// <summary>
    /// 1 means an item (Create), 2 equipment (Create_Zhuangbei), 3 a skill (Create_Jineng) and 4 a
    /// material (Create_Cailiao). It stays 0 until a Create method runs, so OnDi sends nothing
    /// before then.
    /// </summary>
    public int m_nKind;
    public string m_strItemName;
    /// <summary>
    /// Create_Zhuangbei does not set this, so equipment cells keep the default value.
    /// </summary>
    public int m_nitemCount;
    public int m_nItemId;
    public int m_nPageNo;
    public NetBaoGuo.itemList m_nNetAnalysis;
    public NetBaoGuo.Equipment m_nNetAnalysis_Equipmen;
    /// <summary>
    /// Equipment quality, read by GroupZhuangbei_ChangeColor; values 1 to 7 each map to a color.
    /// </summary>
    public int m_nNetAnalysis_Color;

    /// <summary>
    /// zhuangbei is shown only for equipment whose geneId is not 0.
    /// </summary>
    protected override string sprites()
    {
        return @"
		dengjiming,		dengjiming,		Label;
		dengjishu,		dengjishu,    	Label;
		wupinming,		wupinming,		Label;
		wupinIcon,		wupinIcon,		Button;
		Di,				Di,				Button;
		zhuangbei,		zhuangbei,		Button;
		";
    }

    /// <summary>
    /// These prefabs are loaded on demand by Load in RevcNetBaoguo_select when a select reply
    /// arrives.
    /// </summary>
    protected override string resources()
    {
        return @"
		UIForBaoGuo_BaoWu_Group,		UIPrefabs/UIForBaoGuo/UIForBaoGuo_BaoWu_Group,		Group;
		UIForBaoGuo_shiyong_Group,		UIPrefabs/UIForBaoGuo/UIForBaoGuo_shiyong_Group,	Group;
		UIForBaoGuo_maichu_Group,		UIPrefabs/UIForBaoGuo/UIForBaoGuo_maichu_Group,		Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();

    }
    /// <summary>
    /// 初始化每一个button的方法
    /// </summary>
    private void InitButton()
    {
        // Only Di gets a handler, so clicks on the cell go through OnDi.
        this.GetSprite<UIButton>("Di").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("Di").methodToInvoke = "OnDi";

    }
    /// <summary>
    /// 创建道具显示详细信息
    /// </summary>
    /// <param name="netAnalysis"></param>
    /// <param name="nPageNo"></param>
    public void Create(NetBaoGuo.itemList netAnalysis, int nPageNo)
    {
        // The equip button is hidden because plain items never use it.
        this.GetSprite<UIButton>("zhuangbei").transform.localScale = UnityEngine.Vector3.zero;
        m_nKind = 1;
        m_nPageNo = nPageNo;
        m_strItemName = netAnalysis.itemName;
        m_nitemCount = netAnalysis.itemCount;
        m_nItemId = netAnalysis.itemId;


        this.GetSprite<CLUILabel>("dengjiming").Text = "数量：";
        this.GetSprite<CLUILabel>("wupinming").Text = netAnalysis.itemName;
        this.GetSprite<CLUILabel>("dengjishu").Text = netAnalysis.itemCount.ToString();
        GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("wupinIcon"), netAnalysis.itemPic);
        // GroupZhuangbei_Baise sets the name label to Green, the same as quality 2 in
        // GroupZhuangbei_ChangeColor.
        GroupZhuangbei_Baise();
    }
    /// <summary>
    /// 创建装备按键显示详细信息
    /// </summary>
    /// <param name="netAnalysis"></param>
    /// <param name="nPageNo"></param>
    public void Create_Zhuangbei(NetBaoGuo.EquipmentList netAnalysis, int nPageNo)
    {
        // For example, geneId 5 shows the zhuangbei button at full scale, while geneId 0 hides it.
        if (netAnalysis.geneId != 0)
        {
            this.GetSprite<UIButton>("zhuangbei").transform.localScale = UnityEngine.Vector3.one;
        }
        else
        {
            this.GetSprite<UIButton>("zhuangbei").transform.localScale = UnityEngine.Vector3.zero;
        }
        m_nKind = 2;
        m_nPageNo = nPageNo;
        m_strItemName = netAnalysis.itemName;
        m_nItemId = netAnalysis.itemId;
        // The quality must be stored before GroupZhuangbei_ChangeColor runs, because that method
        // reads only this field.
        m_nNetAnalysis_Color = netAnalysis.quality;
        this.GetSprite<CLUILabel>("dengjiming").Text = "等级：";
        this.GetSprite<CLUILabel>("wupinming").Text = netAnalysis.itemName;
        // Equipment shows its level in this label, where the other kinds show a count.
        this.GetSprite<CLUILabel>("dengjishu").Text = netAnalysis.itemLevel.ToString();
        GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("wupinIcon"), netAnalysis.itemPic);
        GroupZhuangbei_ChangeColor();
    }
    /// <summary>
    /// 创建技能按键显示详细信息
    /// </summary>
    /// <param name="netAnalysis"></param>
    /// <param name="nPageNo"></param>
    public void Create_Jineng(NetBaoGuo.itemList netAnalysis, int nPageNo)
    {
        // Same steps as Create, except that the kind is 3.
        this.GetSprite<UIButton>("zhuangbei").transform.localScale = UnityEngine.Vector3.zero;
        m_nKind = 3;
        m_nPageNo = nPageNo;
        m_strItemName = netAnalysis.itemName;
        m_nitemCount = netAnalysis.itemCount;
        m_nItemId = netAnalysis.itemId;
        this.GetSprite<CLUILabel>("dengjiming").Text = "数量:";
        this.GetSprite<CLUILabel>("wupinming").Text = netAnalysis.itemName;
        this.GetSprite<CLUILabel>("dengjishu").Text = netAnalysis.itemCount.ToString();
        GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("wupinIcon"), netAnalysis.itemPic);
        GroupZhuangbei_Baise();
    }
    /// <summary>
    ///  创建材料按键显示详细信息
    /// </summary>
    /// <param name="netAnalysis"></param>
    /// <param name="nPageNo"></param>
    public void Create_Cailiao(NetBaoGuo.itemList netAnalysis, int nPageNo)
    {
        // Same steps as Create, except that the kind is 4.
        this.GetSprite<UIButton>("zhuangbei").transform.localScale = UnityEngine.Vector3.zero;
        m_nKind = 4;
        m_nPageNo = nPageNo;
        m_strItemName = netAnalysis.itemName;
        m_nitemCount = netAnalysis.itemCount;
        m_nItemId = netAnalysis.itemId;
        this.GetSprite<CLUILabel>("dengjiming").Text = "数量:";
        this.GetSprite<CLUILabel>("wupinming").Text = netAnalysis.itemName;
        this.GetSprite<CLUILabel>("dengjishu").Text = netAnalysis.itemCount.ToString();
        GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("wupinIcon"), netAnalysis.itemPic);
        GroupZhuangbei_Baise();
    }
    /// <summary>
    /// 按下按键信息
    /// </summary>
    private void OnDi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // Kinds 1 to 4 all send the same CSelect with the current kind and item id; any other kind
        // sends nothing.
        switch (m_nKind)
        {
            //加载宝物信息
            case 1:
                gamelogic.SendMsg(new NetBaoGuo.CSelect(this, m_nKind, m_nItemId));
                break;
            //加载装备信息
            case 2:
                gamelogic.SendMsg(new NetBaoGuo.CSelect(this, m_nKind, m_nItemId));
                break;
            //加载技能信息
            case 3:
                gamelogic.SendMsg(new NetBaoGuo.CSelect(this, m_nKind, m_nItemId));
                break;
            //加载材料信息
            case 4:
                gamelogic.SendMsg(new NetBaoGuo.CSelect(this, m_nKind, m_nItemId));
                break;
            default: break;
        }
    }
    /// <summary>
    /// 接受数据的方法，用作切分数据。
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void RevcNetBaoguo_select(NetBaoGuo.CSelect netAnalysis)
    {
        // Replies with flag other than 1 are ignored without any message.
        if (netAnalysis.flag == 1)
        {
            //加载宝物信息
            if (m_nKind == 1)
            {
                // Items split on buttonType. 0 opens the BaoWu group, 1 opens the shiyong group
                // with the item's type, and other values open nothing.
                switch (netAnalysis.buttonType)
                {
                    case 0:
                        // The sub-group is loaded first, then initialized, then filled; SetInfo
                        // follows Initialize in every branch.
                        Load("UIForBaoGuo_BaoWu_Group");
                        this.GetSprite<UIForBaoGuo_BaoWu_Group>("UIForBaoGuo_BaoWu_Group").Initialize();
                        this.GetSprite<UIForBaoGuo_BaoWu_Group>("UIForBaoGuo_BaoWu_Group").SetInfo(netAnalysis, m_nKind, m_nPageNo, m_nItemId);
                        break;
                    case 1:
                        Load("UIForBaoGuo_shiyong_Group");
                        this.GetSprite<UIForBaoGuo_shiyong_Group>("UIForBaoGuo_shiyong_Group").Initialize();
                        this.GetSprite<UIForBaoGuo_shiyong_Group>("UIForBaoGuo_shiyong_Group").SetInfo(netAnalysis, m_nItemId, m_nPageNo, netAnalysis.item.item_type);
                        break;
                }
            }
            //加载装备信息
            else if (m_nKind == 2)
            {
                // Equipment, skills and materials always open the BaoWu group, passing the stored
                // kind so it can tell them apart.
                Load("UIForBaoGuo_BaoWu_Group");
                this.GetSprite<UIForBaoGuo_BaoWu_Group>("UIForBaoGuo_BaoWu_Group").Initialize();
                this.GetSprite<UIForBaoGuo_BaoWu_Group>("UIForBaoGuo_BaoWu_Group").SetInfo(netAnalysis, m_nKind, m_nPageNo, m_nItemId);
            }
            //加载技能信息
            else if (m_nKind == 3)
            {
                Load("UIForBaoGuo_BaoWu_Group");
                this.GetSprite<UIForBaoGuo_BaoWu_Group>("UIForBaoGuo_BaoWu_Group").Initialize();
                this.GetSprite<UIForBaoGuo_BaoWu_Group>("UIForBaoGuo_BaoWu_Group").SetInfo(netAnalysis, m_nKind, m_nPageNo, m_nItemId);
            }
            //加载材料信息
            else if (m_nKind == 4)
            {
                Load("UIForBaoGuo_BaoWu_Group");
                this.GetSprite<UIForBaoGuo_BaoWu_Group>("UIForBaoGuo_BaoWu_Group").Initialize();
                this.GetSprite<UIForBaoGuo_BaoWu_Group>("UIForBaoGuo_BaoWu_Group").SetInfo(netAnalysis, m_nKind, m_nPageNo, m_nItemId);
            }
        }
    }

    /// <summary>
    /// 决定装备的颜色。
    /// </summary>
    public void GroupZhuangbei_ChangeColor()
    {
        // Values outside 1 to 7 leave the label color as it was before.
        switch (m_nNetAnalysis_Color)
        {
            //白色
            case 1:
                this.GetSprite<CLUILabel>("wupinming").NormalColor = CLUILabel.Enum_NormalColor.baise;
                break;
            //绿色
            case 2:
                this.GetSprite<CLUILabel>("wupinming").NormalColor = CLUILabel.Enum_NormalColor.Green;
                break;
            //蓝色
            case 3:
                this.GetSprite<CLUILabel>("wupinming").NormalColor = CLUILabel.Enum_NormalColor.Lan;
                break;
            //紫色
            case 4:
                this.GetSprite<CLUILabel>("wupinming").NormalColor = CLUILabel.Enum_NormalColor.Zi;
                break;
            //橙色
            case 5:
                this.GetSprite<CLUILabel>("wupinming").NormalColor = CLUILabel.Enum_NormalColor.Cheng;
                break;
            //红色
            case 6:
                this.GetSprite<CLUILabel>("wupinming").NormalColor = CLUILabel.Enum_NormalColor.Hong;
                break;
            //黑色
            case 7:
                this.GetSprite<CLUILabel>("wupinming").NormalColor = CLUILabel.Enum_NormalColor.Black;
                break;
        }
    }

    public void GroupZhuangbei_Baise()
    {
        // Every non-equipment cell uses this single color.
        this.GetSprite<CLUILabel>("wupinming").NormalColor = CLUILabel.Enum_NormalColor.Green;
    }

}
