/*
 * Drives the panel that shows one of three numbered cells: each cell button highlights itself,
 * stores its number and requests that cell's state, and RecvNetLaofang_LaoFangButtonClick rebuilds
 * the view from the reply. The reply picks one of three views: empty cell, occupied cell with a
 * nonzero torture_type, or occupied with torture_type 0; a cell that is not open hides both groups
 * and shows a notice instead. The static fields cage_number, leave and ID are shared state:
 * UIForLaoFangWeiZheMoGroup reads cage_number for its own requests and ID for its visit button.
 * Visibility is switched by setting localScale to zero or one.
 */
using UnityEngine;

public class UIForLaoFang : CLUIPanel1
{
    /// <summary>
    /// Set to 1, 2 or 3 by the matching cell button; the not-open notice and every action request
    /// in UIForLaoFangWeiZheMoGroup use it.
    /// </summary>
    public static int cage_number;//监狱号码
    /// <summary>
    /// Copied from the level of the latest cell reply, whatever its flag.
    /// </summary>
    public static int leave;
    /// <summary>
    /// The userId of the occupant from the latest occupied-cell reply; UIForLaoFangWeiZheMoGroup
    /// passes it to the visit request.
    /// </summary>
    public static int ID;
    /// <summary>
    /// Name from the latest cell reply; it is empty when the cell has no occupant.
    /// </summary>
    private string nuliname;

    protected override string sprites()
    {
        // Each semicolon-terminated row gives the key later passed to GetSprite, a second name and
        // the kind of control.
        return @"
		guanbi,					guanbi,					Button;
		Item,					Item,					Item;
		1haolaofanghui,			1haolaofanghui,			Button;
		2haolaofanghui,			2haolaofanghui,			Button;
		3haolaofanghui,			3haolaofanghui,			Button;
		Buttonqingbao,			Buttonqingbao,			Button;
		Label_weikaiqi,			Label_weikaiqi,			Label;
        UIForLaoFangKongGroup, 		UIForLaoFangKongGroup, 		Group;
		UIForLaoFangWeiZheMoGroup,	UIForLaoFangWeiZheMoGroup,	Group;
		";
    }
	protected override string resources()
	{
		// Registers UIForXinXi with its prefab path so that qingbao can Load it by that key.
		return @"
		UIForXinXi,			UIPrefabs/UIForXinXi,		Panel;
		";
	}

    //初始化  
    public override void Initialize()
    {
        // Groups, item and buttons are set up before On1haolaofang runs, because it calls
        // ShowSprite on Item and sends the first request, so the panel always opens on cell 1.
        base.Initialize();
        InitGroup();
        InitItem();
        InitButton();
        On1haolaofang();
    }
    //思路
    //当点击每个按钮的时候，通过有没有名字，判断是这个监狱有没有人，有人就修改子框，没人就清空，
    //通过level判断，如果为空这显示添加人物
    //修改子框就有头像，判断，和人尺寸
    void InitGroup()
    {
        // SetParent comes before Initialize; the group's response handlers reach back to this
        // panel through uiParent.
        GetSprite<CLUIGroup>("UIForLaoFangKongGroup").SetParent(this);
        GetSprite<CLUIGroup>("UIForLaoFangKongGroup").Initialize();

        GetSprite<CLUIGroup>("UIForLaoFangWeiZheMoGroup").SetParent(this);
        GetSprite<CLUIGroup>("UIForLaoFangWeiZheMoGroup").Initialize();
    }

    void InitItem()
    {
        GetSprite<CLUIItem>("Item").SetParent(this);
        GetSprite<CLUIItem>("Item").Initialize();
        // Starts with every Item sprite hidden, so only the cell button clicked later shows its
        // highlight.
        GetSprite<CLUIItem>("Item").HideAllSprite();
    }

    void InitButton()
    {
        // Handlers are bound by method-name string, so renaming a handler without changing its
        // string detaches the button.
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        GetSprite<UIButton>("Buttonqingbao").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Buttonqingbao").methodToInvoke = "qingbao";

        GetSprite<UIButton>("1haolaofanghui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("1haolaofanghui").methodToInvoke = "On1haolaofang";

        GetSprite<UIButton>("2haolaofanghui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("2haolaofanghui").methodToInvoke = "On2haolaofang";

        GetSprite<UIButton>("3haolaofanghui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("3haolaofanghui").methodToInvoke = "On3haolaofang";

    }

    void qingbao()
    {
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Load("UIForXinXi");
        // The info panel is loaded and re-initialized on every click, then opened on tab 1
        // whatever nuliname holds.
        GetSprite<UIForXinXi>("UIForXinXi").Initialize();
        if (nuliname != string.Empty)
        {
            GetSprite<UIForXinXi>("UIForXinXi").hitTab(1);
        }
        else
        {
            GetSprite<UIForXinXi>("UIForXinXi").hitTab(1);
        }
    }

    void On1haolaofang()
    {
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        GetSprite<CLUIItem>("Item").ShowSprite("1haolaofang", true);
        // The reply is handled in RecvNetLaofang_LaoFangButtonClick, which takes this same message
        // type.
        gamelogic.SendMsg(new NetLaoFang.LaoFangButtonClick(this, 1));
        cage_number = 1;
    }

    void On2haolaofang()
    {
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        GetSprite<CLUIItem>("Item").ShowSprite("2haolaofang", true);
        gamelogic.SendMsg(new NetLaoFang.LaoFangButtonClick(this, 2));
        cage_number = 2;
    }

    void On3haolaofang()
    {
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        GetSprite<CLUIItem>("Item").ShowSprite("3haolaofang", true);
        gamelogic.SendMsg(new NetLaoFang.LaoFangButtonClick(this, 3));
        cage_number = 3;
    }
    void OnGuanBi()
    {
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        PClose();
    }
    //真正的实现
    public void RecvNetLaofang_LaoFangButtonClick(NetLaoFang.LaoFangButtonClick netAnalysis)
    {
        // Both values are stored before the flag is checked, so they also change for a cell that
        // is not open.
        leave = netAnalysis.level;
        nuliname = netAnalysis.name;
        if (netAnalysis.flag == 1)//有没有这个牢房
        {
            // An empty name means nobody is held: only the Kong group is shown, and the scene's
            // Prison head for cage_number is cleared.
            if (netAnalysis.name == string.Empty)
            {
                //说明这个监狱没人
                ClearGroup();
                GetSprite<CLUIGroup>("UIForLaoFangKongGroup").transform.localScale = Vector3.one;
                GetSprite<LaoFangGroup>("UIForLaoFangKongGroup").CreateLabel(netAnalysis);
                
                //亲手清理
                GameObject.Find("WorldForMyCountry/Plane/Prison").transform.GetComponent<Prison>().clearHead(cage_number);
            }
            else //里面有人
            {
                // ID is updated only for an occupied cell, so it keeps the last occupant after an
                // empty-cell reply.
                ID = netAnalysis.userId;
                // Any nonzero torture_type shows only the Kong group; -1 fills it through
                // AgainSetLabel, other values through setLabel.
                if (netAnalysis.torture_type != 0)
                {
                    ClearGroup();//重置子节点
                    GetSprite<CLUIGroup>("UIForLaoFangKongGroup").transform.localScale = Vector3.one;
                    
                    if(netAnalysis.torture_type==-1)
                    {
                        GetSprite<LaoFangGroup>("UIForLaoFangKongGroup").AgainSetLabel(netAnalysis);
                    }
                    else
                    {
                        GetSprite<LaoFangGroup>("UIForLaoFangKongGroup").setLabel(netAnalysis);
                    }
                   
                    // The WeiZheMo group is filled here but stays at zero scale from ClearGroup,
                    // so it holds the new occupant's data while hidden.
                    GetSprite<UIForLaoFangWeiZheMoGroup>("UIForLaoFangWeiZheMoGroup").CreateWeiZheMoGroup(netAnalysis);//创建折磨图
                }
                else
                {//如果没有折磨，不指导什么原因
                    ClearGroup();
                    // With torture_type 0 the WeiZheMo group is shown, and the Kong group gets its
                    // label while staying hidden.
                    GetSprite<CLUIGroup>("UIForLaoFangWeiZheMoGroup").transform.localScale = Vector3.one;
                    GetSprite<UIForLaoFangWeiZheMoGroup>("UIForLaoFangWeiZheMoGroup").CreateWeiZheMoGroup(netAnalysis);//创建折磨图
                    GetSprite<LaoFangGroup>("UIForLaoFangKongGroup").CreateLabel(netAnalysis);
                }
            }
            // Runs after every branch for an open cell: shows the button, clears the notice and
            // re-initializes the Kong group.
            GetSprite<UIButton>("Buttonqingbao").transform.localScale = Vector3.one;
            GetSprite<SpriteText>("Label_weikaiqi").Text = string.Empty;
            GetSprite<LaoFangGroup>("UIForLaoFangKongGroup").Initialize();
        }
        else
        {
            ClearGroup();
            // Cell not open: both groups and the button are hidden and the fixed notice is shown.
            GetSprite<UIButton>("Buttonqingbao").transform.localScale = Vector3.zero;
            GetSprite<CLUIGroup>("UIForLaoFangKongGroup").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("Label_weikaiqi").Text = "您还没有开启该牢房";
            // The popup text depends on cage_number: 1 and 2 have their own messages, and any
            // other value gets the third.
            if (cage_number == 1)
                GMLog.CreatGMLog("本牢房10级才能开启哦！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            else if (cage_number == 2)
                GMLog.CreatGMLog("本牢房30级才能开启哦！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            else
                GMLog.CreatGMLog("本牢房40级才能开启哦！", CLUILabel.Enum_NormalColor.Huang, 0.2f);

        }
    }

    public void ClearGroup()      //移开group
    {
        // Hides both groups; each caller then re-shows the one it needs.
        GetSprite<CLUIGroup>("UIForLaoFangWeiZheMoGroup").transform.localScale = Vector3.zero;
        GetSprite<CLUIGroup>("UIForLaoFangKongGroup").transform.localScale = Vector3.zero;
    }
    public void CreateGroup()
    {
        // Used by UIForLaoFangWeiZheMoGroup after a successful action, following ClearGroup, so
        // the Kong group is the only one left visible.
        GetSprite<CLUIGroup>("UIForLaoFangKongGroup").transform.localScale = Vector3.one;
    }
}
