/*
 * Implements a login screen and several main-screen panels on a CLUIBase/CLUIGroup framework. In
 * each class, sprites() and resources() return text tables. Each row gives a lookup name used by
 * GetSprite or Load, then a path, then a kind. The login screen picks what to show from the build
 * version and GamePlayer.Instance.gameState. It sends user or SDK requests through
 * gamelogic.SendMsg, and matching handlers copy the replies into the GamePlayer.Instance singleton
 * and switch the visible views. The other classes show a gift list with a countdown, a bottom
 * button bar, and a paged stage list made of FuBenView tiles, each three to a page.
 */
using UnityEngine;
using System;

public class UIMainForLogin : CLUIBase
{
    /// <summary>
    /// Set only by RecvGetUserInfo when the version IDs differ. OnGengXin reads it when the
    /// dialog's queding button is pressed.
    /// </summary>
    private string download_url;

    /// <summary>
    /// Returns the shared singleton on every access and stores nothing itself.
    /// </summary>
    private GamePlayer gameplayer
    {
        get { return GamePlayer.Instance; }
    }

    /// <summary>
    /// Two rows, each a lookup name, a path and a kind. The first column is the name the
    /// GetSprite&lt;CLUIItem&gt; calls below use.
    /// </summary>
    protected override string sprites()
    {
        return @"
		DengLuKaiShiItem,	DengLuKaiShiItem,	Item;
		zuoshangxinxiItem,	zuoshangxinxiItem,	Item;
		"; ;
    }

    /// <summary>
    /// Registers the confirm dialog prefab under "confirm", so RecvGetUserInfo can Load it only
    /// when a version mismatch needs it.
    /// </summary>
    protected override string resources()
    {
        return @"confirm,	UIPrefabs/UIForConfirm,		Group";
    }

    /// <summary>
    /// Initialize runs first so both child items are set up before any ShowSprite call. After that
    /// the screen branches on the build version.
    /// </summary>
    void Start()
    {
        Initialize();

        switch (VersionContral.versionName)
        {
            // On NoLogin this shows the login prompt and start group, then hands login to the
            // Android side by name; this method does not handle the result. On InLogin only the
            // qiehuanzhanghao view is switched in. Any other state changes nothing here.
            case VersionName.V_360:
                switch (GamePlayer.Instance.gameState)
                {
                    case GameState.NoLogin:
                        GetSprite<CLUIItem>("zuoshangxinxiItem").ShowSprite("dengluzhanghao");
                        GetSprite<CLUIItem>("DengLuKaiShiItem").ShowSprite("KaiShiYouXiGroup");
                        GUIUtils.callAndroidJava("unityCallSdkLogin");
                        break;
                    case GameState.InLogin:
                        GetSprite<CLUIItem>("zuoshangxinxiItem").ShowSprite("qiehuanzhanghao");
                        break;
                }

                break;
            // This version does nothing at start.
            case VersionName.V_91:
                break;
            case VersionName.V_Normal:
                // PlayerPrefs.GetString returns an empty string for a missing key, so a first run
                // takes the else branch. A saved name triggers an automatic check with the saved
                // password, answered in RevcUserManager_CheckUser. Otherwise a new server is
                // requested, answered in RevcUserManager_selectNewServer.
                if (PlayerPrefs.GetString("username") != string.Empty)
                    gamelogic.SendMsg(new UserManager.CheckUser(this, PlayerPrefs.GetString("username"), PlayerPrefs.GetString("password")));
                else
                {
                    GetSprite<CLUIItem>("DengLuKaiShiItem").ShowSprite("KaiShiYouXiGroup");
                    GetSprite<CLUIItem>("zuoshangxinxiItem").ShowSprite("dengluzhanghao");
                    gamelogic.SendMsg(new UserManager.selectNewServer(this));
                }
                break;
            // Development builds only reveal the start group and send no request.
            case VersionName.V_Develop:
                GetSprite<CLUIItem>("DengLuKaiShiItem").ShowSprite("KaiShiYouXiGroup");
                break;
        }
    }

    /// <summary>
    /// base.Initialize runs before InitGroup, so the base setup is done before the children are set
    /// up.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();

        InitGroup();
    }
   
    /// <summary>
    /// Sets up both child items so their own ShowSprite and nested GetSprite calls have their
    /// groups ready.
    /// </summary>
    private void InitGroup()
    {
        GetSprite<CLUIItem>("DengLuKaiShiItem").Initialize();
        GetSprite<CLUIItem>("zuoshangxinxiItem").Initialize();
    }

    /// <summary>
    /// A flag of 1 means success. The start label is filled from GamePlayer.Instance.users, so
    /// those fields must already hold the server name and new-server flag. Any other flag shows the
    /// reply's reason text in a GMLog popup with the Huang color and a 0.2f argument.
    /// </summary>
    public void RevcUserManager_CheckUser(UserManager.CheckUser netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GetSprite<CLUIItem>("DengLuKaiShiItem").ShowSprite("KaiShiYouXiGroup");
            GetSprite<CLUIItem>("zuoshangxinxiItem").ShowSprite("qiehuanzhanghao");

            GetSprite<CLUIItem>("DengLuKaiShiItem").GetSprite<KaiShiYouXiGroupForFogin>("KaiShiYouXiGroup").SetLabel(GamePlayer.Instance.users.last_login_server, GamePlayer.Instance.users.is_new);
            GetSprite<CLUIItem>("zuoshangxinxiItem").Initialize();
            GameObject.Find("qiehuanzhanghao").GetComponent<QieHuanZhangHao_Group>().SetLabel();
        }
        else
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
    }

    /// <summary>
    /// On success only the start group's label is refreshed; the account views are left as Start
    /// set them.
    /// </summary>
    public void RevcUserManager_selectNewServer(UserManager.selectNewServer netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GetSprite<CLUIItem>("DengLuKaiShiItem").GetSprite<KaiShiYouXiGroupForFogin>("KaiShiYouXiGroup").SetLabel(GamePlayer.Instance.users.last_login_server, GamePlayer.Instance.users.is_new);
        }
        else
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
    }

    /// <summary>
    /// Runs the same view switch as a successful CheckUser, then marks the state FinishLogin rather
    /// than InLogin.
    /// </summary>
    private void Login_rec(string id)
    {
        GetSprite<CLUIItem>("DengLuKaiShiItem").ShowSprite("KaiShiYouXiGroup");
        GetSprite<CLUIItem>("zuoshangxinxiItem").ShowSprite("qiehuanzhanghao");

        GetSprite<CLUIItem>("DengLuKaiShiItem").GetSprite<KaiShiYouXiGroupForFogin>("KaiShiYouXiGroup").SetLabel(GamePlayer.Instance.users.last_login_server, GamePlayer.Instance.users.is_new);
        GetSprite<CLUIItem>("zuoshangxinxiItem").Initialize();
        GameObject.Find("qiehuanzhanghao").GetComponent<QieHuanZhangHao_Group>().SetLabel();
        GamePlayer.Instance.gameState = GameState.FinishLogin;
    }

    /// <summary>
    /// Forwards the SDK authorization code in a getUserInfo request. Its reply is handled by
    /// RecvGetUserInfo.
    /// </summary>
    private void Login_getUserInfo(string authorizationCode)
    {
        gamelogic.SendMsg(new SDK_360.getUserInfo(this, authorizationCode));
    }

    /// <summary>
    /// A version mismatch opens the update dialog but does not return. The user data below is
    /// stored and the login views are shown whatever the versions are.
    /// </summary>
    public void RecvGetUserInfo(SDK_360.getUserInfo netAnalysis)
    {
        if (!VersionContral.versionID.Equals(netAnalysis.versionID))
        {
            download_url = netAnalysis.downloadUrl;
            Load<UIForConfirm>("confirm");
            GetSprite<UIForConfirm>("confirm").Initialize();
            // Moves the dialog to z -400 on its local axis.
            GetSprite<UIForConfirm>("confirm").transform.localPosition = new Vector3(0, 0, -400);
            GetSprite<UIForConfirm>("confirm").GetSprite<SpriteText>("Label_neirong").Text = netAnalysis.downloadReason;

            // The buttons call methods by their string names on this object. Renaming OnGengXin or
            // OnTuiChu would leave the buttons calling nothing that exists. quxiao and guanbi both
            // lead to OnTuiChu.
            GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
            GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("queding").methodToInvoke = "OnGengXin";

            GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("quxiao").scriptWithMethodToInvoke = this;
            GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("quxiao").methodToInvoke = "OnTuiChu";

            GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
            GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("guanbi").methodToInvoke = "OnTuiChu";
        }

        // Copies the reply into the singleton. netAnalysis.name fills both last_login_server and
        // serverName.
        GamePlayer.Instance.users.last_login_actor = netAnalysis.nick;
        GamePlayer.Instance.users.last_login_server = netAnalysis.name;
        GamePlayer.Instance.users.is_new = netAnalysis.isNewServer;
        GamePlayer.Instance.users.username = netAnalysis.username;
        GamePlayer.Instance.users.password = netAnalysis.password;
        GamePlayer.Instance.serverIP = netAnalysis.server_ip;
        GamePlayer.Instance.serverPort = netAnalysis.server_port;
        GamePlayer.Instance.serverName = netAnalysis.name;
        GamePlayer.Instance.serverStatus = netAnalysis.status;
        GamePlayer.Instance.users.head = netAnalysis.url;
        GamePlayer.Instance.users.platform_user_id = netAnalysis.platform_userid;

        // The same view switch as in the CheckUser handler. The state ends as InLogin, which
        // Start's 360 branch checks when it shows the qiehuanzhanghao view.
        GetSprite<CLUIItem>("DengLuKaiShiItem").ShowSprite("KaiShiYouXiGroup");
        GetSprite<CLUIItem>("zuoshangxinxiItem").ShowSprite("qiehuanzhanghao");

        GetSprite<CLUIItem>("DengLuKaiShiItem").GetSprite<KaiShiYouXiGroupForFogin>("KaiShiYouXiGroup").SetLabel(GamePlayer.Instance.users.last_login_server, GamePlayer.Instance.users.is_new);
        GetSprite<CLUIItem>("zuoshangxinxiItem").Initialize();
        GameObject.Find("qiehuanzhanghao").GetComponent<QieHuanZhangHao_Group>().SetLabel();
        GamePlayer.Instance.gameState = GameState.InLogin;

        // Removes the FuWuQi_Group object if one is active in the scene; nothing happens when none
        // is found.
        if (GameObject.Find("FuWuQi_Group") != null)
            Destroy(GameObject.Find("FuWuQi_Group").gameObject);
    }

    /// <summary>
    /// Opens download_url, which RecvGetUserInfo set before wiring this button.
    /// </summary>
    private void OnGengXin()
    {
        Application.OpenURL(download_url);
    }

    /// <summary>
    /// Application.Quit ends the player; in the Unity editor the call is ignored.
    /// </summary>
    private void OnTuiChu()
    {
        Application.Quit();
    }
}

/// <summary>
/// Holds the two top-left groups, dengluzhanghao and qiehuanzhanghao. UIMainForLogin chooses
/// between them with ShowSprite. resources() is empty, so nothing is loaded on demand.
/// </summary>
public class ZuoShangXinXiItemForLogin : CLUIItem
{
    protected override string sprites()
    {
        return @"
		dengluzhanghao,     dengluzhanghao,      Group;
		qiehuanzhanghao,	qiehuanzhanghao,	 Group;	
		";
    }
    protected override string resources()
    {
        return string.Empty;
    }

    /// <summary>
    /// Sets up both groups after the base, so either one can be shown later.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
        GetSprite<CLUIGroup>("dengluzhanghao").Initialize();
        GetSprite<CLUIGroup>("qiehuanzhanghao").Initialize();
    }
}
/// <summary>
/// A scroll list of up to three gift entries. Each entry is kept or destroyed according to its flag
/// in GamePlayer.Instance.users. Update counts down the time left on the xsdlb gift.
/// </summary>
public class DaLiBaoListForMyCountry : CLUIGroup
{
    /// <summary>
    /// Taken from the same GameObject in Initialize; it stays null until Initialize runs.
    /// </summary>
    public UIScrollList scrollList;
    /// <summary>
    /// A one-way latch. Once xsdlb is 1, Update stops all work for the life of this component.
    /// </summary>
    private  bool bool_update = false;

    private GamePlayer gameplayer
    {
        get { return GamePlayer.Instance; }
    }

    /// <summary>
    /// The button and label paths are nested under their containers, for example
    /// czdlbContainer/btn. A destroyed container takes its button with it.
    /// </summary>
    protected override string sprites()
    {
        return @"
		czdlbContainer,	czdlbContainer,		Container;
		djdlbContainer,	djdlbContainer,		Container;
		xsdlbContainer,	xsdlbContainer,		Container;
		czdlbButton,	czdlbContainer/btn,	Button;
		djdlbButton,	djdlbContainer/btn,	Button;
		xsdlbButton,	xsdlbContainer/btn,	Button;
		needtimein,		xsdlbContainer/needtimein,	Label;
		needtimein2,	xsdlbContainer/needtimein2,	Label;
		"; ;
    }

    /// <summary>
    /// Three gift panels and the XuanZhuan button prefab, loaded only when a button is clicked or
    /// the countdown ends.
    /// </summary>
    protected override string resources()
    {
        return @"
		VipGift,	UIPrefabs/UIForVipGift,		Panel;
		LevelGift,	UIPrefabs/UIForLevelGift,	Panel;
		NewGift,	UIPrefabs/UIForNewGift, 	Panel;
		XuanZhuan,	UIPrefabs/XuanZhuan,		Button;
		";
    }

    /// <summary>
    /// scrollList has to be fetched before InitListContainer, because that method adds items to it.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();

        scrollList = GetComponent<UIScrollList>();

        InitListContainer();
        InitButton();
    }

    /// <summary>
    /// A flag of 1 destroys that container; any other value adds it to the list. The AddItem order
    /// xsdlb, djdlb, czdlb sets the order shown in the list. Destroy takes effect at the end of the
    /// frame.
    /// </summary>
    private void InitListContainer()
    {
        if (GamePlayer.Instance.users.xsdlb == 1)
            Destroy(GetSprite<UIListItemContainer>("xsdlbContainer").gameObject);
        else
            scrollList.AddItem(GetSprite<UIListItemContainer>("xsdlbContainer"));

        if (GamePlayer.Instance.users.djdlb == 1)
            Destroy(GetSprite<UIListItemContainer>("djdlbContainer").gameObject);
        else
            scrollList.AddItem(GetSprite<UIListItemContainer>("djdlbContainer"));

        if (GamePlayer.Instance.users.czdlb == 1)
            Destroy(GetSprite<UIListItemContainer>("czdlbContainer").gameObject);
        else
            scrollList.AddItem(GetSprite<UIListItemContainer>("czdlbContainer"));
    }

    /// <summary>
    /// The target methods are named by string. The private OnVipGift, OnLevelGift and OnNewGift
    /// must keep these exact names.
    /// </summary>
    private void InitButton()
    {
        GetSprite<UIButton>("czdlbButton").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("czdlbButton").methodToInvoke = "OnVipGift";

        GetSprite<UIButton>("djdlbButton").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("djdlbButton").methodToInvoke = "OnLevelGift";

        GetSprite<UIButton>("xsdlbButton").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("xsdlbButton").methodToInvoke = "OnNewGift";
    }

    /// <summary>
    /// Sets the xsdlb container's scale to one when newer_gift is 1. Any other value leaves the
    /// scale as it is.
    /// </summary>
    void Start()
    {
        if (GamePlayer.Instance.users.newer_gift == 1)
            GetSprite<UIListItemContainer>("xsdlbContainer").transform.localScale = Vector3.one;
    }
     
    /// <summary>
    /// giftNeedTime is compared against Time.realtimeSinceStartup, so it must be stored on that
    /// same clock. Example: giftNeedTime 4000.7 and realtime 100.2 leave 3900.5, which the cast
    /// truncates to 3900 and FormatTime shows as "01:05:00".
    /// </summary>
    void Update()
    {
        if (!bool_update)
        {
            if (GamePlayer.Instance.users.xsdlb != 1)
            {
                if (GamePlayer.Instance.newgift.giftNeedTime > Time.realtimeSinceStartup)
                {
                    GetSprite<SpriteText>("needtimein").Text = FormatTime((int)(GamePlayer.Instance.newgift.giftNeedTime - Time.realtimeSinceStartup));
                    GetSprite<SpriteText>("needtimein2").Text = FormatTime((int)(GamePlayer.Instance.newgift.giftNeedTime - Time.realtimeSinceStartup));
                }
                else
                {
                    // When the time is up, both labels get a fixed text. The XuanZhuan button is
                    // loaded only while no active object of that name exists in the scene.
                    GetSprite<SpriteText>("needtimein").Text = "可领取";
                    GetSprite<SpriteText>("needtimein2").Text = "可领取";
                    if (GameObject.Find("XuanZhuan") == null)
                    {
                        Load("XuanZhuan");
                        // Places the loaded button 8 units above the xsdlb button and 1 unit
                        // further along z, at the same x.
                        this.GetSprite<UIButton>("XuanZhuan").transform.position = new Vector3(this.GetSprite<UIButton>("xsdlbButton").transform.position.x, this.GetSprite<UIButton>("xsdlbButton").transform.position.y + 8, this.GetSprite<UIButton>("xsdlbButton").transform.position.z + 1);
                    }
                    else
                    {
                        // Turns 3 degrees about z on each frame, so the spin speed follows the
                        // frame rate.
                        this.GetSprite<UIButton>("XuanZhuan").transform.Rotate(new Vector3(0, 0, 3));
                    }
                }
            }
            else
            {
                // Sets the latch so Update does nothing more.
                bool_update = true;
            }
        }
    }

    /// <summary>
    /// Passes straight through to the scroll list, for callers that change its contents.
    /// </summary>
    public void UpdateCamera()
    {
        scrollList.UpdateCamera();
    }
    /// <summary>
    /// Formats seconds as hh:mm:ss, padding each part to two digits. Example: 3725 gives 3725/3600
    /// = 1, 125/60 = 2 and 3725%60 = 5, so "01:02:05". Hours have no upper bound, so 360000 gives
    /// "100:00:00".
    /// </summary>
    private string FormatTime(int time)
    {
        return (time / 3600 >= 10 ? (time / 3600).ToString() : "0" + (time / 3600).ToString()) + ":" +
             (time % 3600 / 60 >= 10 ? (time % 3600 / 60).ToString() : "0" + (time % 3600 / 60).ToString()) + ":" +
             (time % 60 >= 10 ? (time % 60).ToString() : "0" + (time % 60).ToString());
    } 

    /// <summary>
    /// Each handler plays the click sound, loads its panel by its resources() name, then
    /// initializes it.
    /// </summary>
    private void OnVipGift()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");

        Load("VipGift");
        GetSprite<CLUIPanel>("VipGift").Initialize();
    }

    private void OnLevelGift()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");

        Load("LevelGift");
        GetSprite<CLUIPanel>("LevelGift").Initialize();
    }

    private void OnNewGift()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");

        Load("NewGift");
        GetSprite<CLUIPanel>("NewGift").Initialize();
    }

    /// <summary>
    /// Hides claimed gifts by scaling them to zero, which keeps them in the hierarchy.
    /// InitListContainer instead destroys the whole container.
    /// </summary>
    private void ShowLiBao()
    {
        if (GamePlayer.Instance.users.xsdlb == 1)
        {
            GetSprite<UIButton>("xsdlbButton").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("needtimein").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("needtimein2").transform.localScale = Vector3.zero;
        }

        if (GamePlayer.Instance.users.czdlb == 1)
            GetSprite<UIButton>("czdlbButton").transform.localScale = Vector3.zero;

        if (GamePlayer.Instance.users.djdlb == 1)
            GetSprite<UIButton>("djdlbButton").transform.localScale = Vector3.zero;
    }

    
}
/// <summary>
/// A bar of eight buttons. Three of them send their clicks to the parent, and the rest send them to
/// handlers in this group.
/// </summary>
public class DownGroupForMyCountry : CLUIGroup
{
    protected override string sprites()
    {
        return @"
		baoguo,			baoguo,			Button;
		chuzheng,		chuzheng,		Button;
		haoyou,			haoyou,			Button;
		renwu,			renwu,			Button;
		shangcheng,		shangcheng,		Button;
		shezhi,			shezhi,			Button;
		wujiang,		wujiang,		Button;
		xinxi,			xinxi,			Button;
		";
    }
    protected override string resources()
    {
        return @"
		UIForSheZhi,	UIPrefabs/UIForSheZhi,	Panel;
		";
    }

    public override void Initialize()
    {
        base.Initialize();

        InitButton();
    }

    private void InitButton()
    {
        // baoguo, haoyou and shangcheng target uiParent, so OnBaoGuo, OnFriend and OnShop are
        // looked up on the parent object, not in this class.
        this.GetSprite<UIButton>("baoguo").scriptWithMethodToInvoke = this.uiParent;
        this.GetSprite<UIButton>("baoguo").methodToInvoke = "OnBaoGuo";

        this.GetSprite<UIButton>("chuzheng").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("chuzheng").methodToInvoke = "OnChuZheng";

        this.GetSprite<UIButton>("haoyou").scriptWithMethodToInvoke = this.uiParent;
        this.GetSprite<UIButton>("haoyou").methodToInvoke = "OnFriend";

        this.GetSprite<UIButton>("renwu").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("renwu").methodToInvoke = "OnRenWu";

        this.GetSprite<UIButton>("shangcheng").scriptWithMethodToInvoke = this.uiParent;
        this.GetSprite<UIButton>("shangcheng").methodToInvoke = "OnShop";

        this.GetSprite<UIButton>("shezhi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("shezhi").methodToInvoke = "OnSheZhi";

        this.GetSprite<UIButton>("wujiang").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("wujiang").methodToInvoke = "OnWuJiang";

        this.GetSprite<UIButton>("xinxi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("xinxi").methodToInvoke = "OnXinXi";
    }

    public void OnBaoGuo()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");

        Load("UIStore");
        GetSprite<CLUIBase>("UIStore").Initialize();
    }

    /// <summary>
    /// Requires the parent to be a UIMainForMyCountry. The `as` cast gives null otherwise and the
    /// call then throws. This handler plays no sound itself.
    /// </summary>
    void OnChuZheng()
    {
        (uiParent as UIMainForMyCountry).OnChuZheng();
    }
    void OnHaoYou()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");

        Load("UIHaoYou");
        GetSprite<CLUIBase>("UIHaoYou").Initialize();
    }

    void OnRenWu()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");

        (uiParent as UIMainForMyCountry).OnRenWu();
    }

    /// <summary>
    /// Opens the settings panel registered as UIForSheZhi in resources().
    /// </summary>
    void OnSheZhi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");

        Load("UIForSheZhi");
        GetSprite<CLUIBase>("UIForSheZhi").Initialize();
    }

    void OnWuJiang()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");

        (uiParent as UIMainForMyCountry).OnWuJiang();
    }

    void OnXinXi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");

        (uiParent as UIMainForMyCountry).OnXinXi();
    }
}

/// <summary>
/// A group with no sprites or resources of its own. Initialize acts on the grandparent's downGroup,
/// so it needs at least two parent levels and a child registered as downGroup.
/// </summary>
public class FangGroupForMyCountry : CLUIGroup
{
    protected override string sprites()
    {
        return string.Empty;
    }
    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
        // Animates downGroup's scale from its current value to Vector3.forward, which is (0, 0,
        // 1), with the arguments 0 and 0.2f and linear easing. This shrinks the group to nothing
        // in x and y.
        GUIUtils.PlayAnimation(uiParent.uiParent.GetSprite<CLUIGroup>("downGroup").gameObject, EZAnimation.ANIM_TYPE.Scale, 0, 0.2f, EZAnimation.EASING_TYPE.Linear, uiParent.uiParent.GetSprite<CLUIGroup>("downGroup").transform.localScale, Vector3.forward);
    }

}
/// <summary>
/// A paged list of stage tiles, three across and one down per container. Its parent supplies the
/// pre and next buttons and the page labels.
/// </summary>
public class FuBenListForChuZheng : CLUIList
{
    private ChuZheng.OneFuBen fuben;

    /// <summary>
    /// pageNum is the total page count, set by SetList. curPageNum is the page in view, set by
    /// ScrollToPage. Both start at 1.
    /// </summary>
    public int pageNum = 1;
    public int curPageNum = 1;

    protected override string sprites()
    {
        return string.Empty;
    }

    protected override string resources()
    {
        return @"
		ItemResource,	UIPrefabs/UIForChuZheng/UIForFuBen,	Group;
		";
    }

    public override void Initialize()
    {
        // Set before base.Initialize so the base already has the grid size when it runs.
        xCountForEachContainer = 3;
        yCountForEachContainer = 1;
        base.Initialize();
    }

    /// <summary>
    /// Hides both buttons first, then shows each one only where movement is possible. Example: with
    /// pageNum 3, page 1 shows only next, page 2 shows both, and page 3 shows only pre.
    /// </summary>
    protected override void ScrollToPage(int curPage, int pageCount)
    {
        base.ScrollToPage(curPage, pageCount);

        uiParent.GetSprite<SpriteText>("Label_CurPage").Text = curPage.ToString();
        curPageNum = curPage;


        uiParent.GetSprite<UIButton>("pre").transform.localScale = Vector3.zero;
        uiParent.GetSprite<UIButton>("next").transform.localScale = Vector3.zero;

        if (curPageNum > 1)
        {
            uiParent.GetSprite<UIButton>("pre").transform.localScale = Vector3.one;
        }

        if (curPageNum < pageNum)
        {
            uiParent.GetSprite<UIButton>("next").transform.localScale = Vector3.one;
        }
    }

    public void moveNext()
    {
        scrollList.MoveRight();
    }
    public void movePre()
    {
        scrollList.MoveLeft();
    }
    /// <summary>
    /// Rebuilds the list with one tile per entry, named "jyfuben" plus the index. Each tile calls
    /// OpenJingYing when clicked.
    /// </summary>
    public void SetList(ChuZheng.JingYing netAnalysis)
    {
        ClearList();

        for (int i = 0; i < netAnalysis.list.Length; i++)
        {
            Load("ItemResource", "jyfuben" + i);
            GetSprite<CLUIGroup>("jyfuben" + i).Initialize();
            GetSprite<CLUIGroup>("jyfuben" + i).SetParent(this);
            PutGroupToList(GetSprite<CLUIGroup>("jyfuben" + i));
            GetSprite<FuBenView>("jyfuben" + i).SetFuBen(netAnalysis.list[i]);
            GetSprite<FuBenView>("jyfuben" + i).FuBenButton("OpenJingYing", netAnalysis.list[i].Id, "jy");

        }

        // The page count rounds up. 7 entries give ceil(7/3.0) = 3 pages, and an empty list gives
        // 0, shown as "/0".
        this.pageNum = Mathf.CeilToInt((float)netAnalysis.list.Length / 3.0f);
        if (pageNum > 1)
        {
            uiParent.GetSprite<UIButton>("next").transform.localScale = Vector3.one;
        }

        uiParent.GetSprite<SpriteText>("Label_PageNum").Text = "/" + this.pageNum;
        uiParent.GetSprite<SpriteText>("Label_CurPage").Text = "1";

        FillEmptyToList();
        scrollList.UpdateCamera();
    }


    /// <summary>
    /// The same build for normal stages, with tiles named "fuben" plus the index and clicks going
    /// to GetPuTong. Both nav buttons are hidden first, and next comes back only when there is more
    /// than one page.
    /// </summary>
    public void SetList(ChuZheng.PuTong netAnalysis)
    {
        ClearList();
        uiParent.GetSprite<UIButton>("next").transform.localScale = Vector3.zero;
        uiParent.GetSprite<UIButton>("pre").transform.localScale = Vector3.zero;

        for (int i = 0; i < netAnalysis.list.Length; i++)
        {
            Load("ItemResource", "fuben" + i);
            GetSprite<CLUIGroup>("fuben" + i).Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("fuben" + i));
            GetSprite<FuBenView>("fuben" + i).SetFuBen(netAnalysis.list[i]);
            GetSprite<FuBenView>("fuben" + i).FuBenButton("GetPuTong", netAnalysis.list[i].Id, "pt");

        }

        this.pageNum = Mathf.CeilToInt((float)netAnalysis.list.Length / 3.0f);
        if (pageNum > 1)
        {
            uiParent.GetSprite<UIButton>("next").transform.localScale = Vector3.one;
        }


        uiParent.GetSprite<SpriteText>("Label_PageNum").Text = "/" + this.pageNum;
        uiParent.GetSprite<SpriteText>("Label_CurPage").Text = "1";


        FillEmptyToList();
        scrollList.UpdateCamera();
    }
}

/// <summary>
/// One stage tile. It shows the name, progress and icon, and sends the request for its stage when
/// clicked.
/// </summary>
public class FuBenView : CLUIGroup
{
    /// <summary>
    /// The stage ID sent by GetPuTong and OpenJingYing. FuBenButton must set it before either is
    /// clicked; until then it is 0.
    /// </summary>
    private int id;

    protected override string sprites()
    {
        return @"
		Label_mingzi,			Label_mingzi,	Label;
		Label_wancheng,		Label_wancheng,	Label;
		tubiao,		tubiao,	Button;
		tubiaokuang_pt,		tubiaokuang_pt,	Button;
		tubiaokuang_jy,		tubiaokuang_jy,	Button;
		tubiao_m,		tubiao_m,	Button;
";
    }
    protected override string resources()
    {
        return @"
		";
    }

    public override void Initialize()
    {
        base.Initialize();
    }

    /// <summary>
    /// A progress of -1 or less marks a locked stage. Both labels get fixed colors, the frame
    /// buttons are disabled, and tubiao_m is made visible.
    /// </summary>
    public void SetFuBen(ChuZheng.OneFuBen _fuben)
    {
        this.GetSprite<SpriteText>("Label_mingzi").Text = _fuben.title;
        if (_fuben.progress > -1)
        {
            this.GetSprite<SpriteText>("Label_wancheng").Text = "已完成：" + _fuben.progress + "%";
        }
        else
        {
            this.GetSprite<SpriteText>("Label_mingzi").Color = new Color(0.8784314f, 0.75686276f, 0.54901963f, 1.0f);
            this.GetSprite<SpriteText>("Label_wancheng").Color = new Color(0.972549f, 0.011764706f, 0.08627451f, 1.0f);
            this.GetSprite<SpriteText>("Label_wancheng").Text = "未开启";
            this.GetSprite<UIButton>("tubiaokuang_pt").SetControlState(UIButton.CONTROL_STATE.DISABLED);
            this.GetSprite<UIButton>("tubiaokuang_jy").SetControlState(UIButton.CONTROL_STATE.DISABLED);
            this.GetSprite<UIButton>("tubiao_m").transform.localScale=Vector3.one;
        }
        // The stage title doubles as an asset path under Resources/Pic. Resources.Load returns
        // null for a missing asset, and that null reaches SetTexture.
        this.GetSprite<UIButton>("tubiao").SetTexture((Texture2D)Resources.Load("Pic/" + _fuben.title, typeof(Texture2D)));
    }

    /// <summary>
    /// fubenType builds the sprite name, so only "pt" and "jy" match entries in sprites(). "jy"
    /// also swaps which frame is visible, while "pt" leaves the prefab's scales. The method name is
    /// called on this tile by string.
    /// </summary>
    public void FuBenButton(string method, int _id, string fubenType)
    {

        this.GetSprite<UIButton>("tubiaokuang_" + fubenType).scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("tubiaokuang_" + fubenType).methodToInvoke = method;

        if (fubenType == "jy")
        {
            this.GetSprite<UIButton>("tubiaokuang_pt").transform.localScale = Vector3.zero;
            this.GetSprite<UIButton>("tubiaokuang_jy").transform.localScale = Vector3.one;
        }
        id = _id;
    }

    /// <summary>
    /// Requires gamelogic to be a MainForMyCountry. The PuTongStatus reply is handled by
    /// RecvPuTongStatus.
    /// </summary>
    public void GetPuTong()
    {
        (gamelogic as MainForMyCountry).SendMsg(new ChuZheng.PuTongStatus(this, id));
    }

    /// <summary>
    /// The reply is stored on SencesContral before the ChuZheng scene loads, so it is already there
    /// when that scene is loaded.
    /// </summary>
    public void RecvPuTongStatus(ChuZheng.PuTongStatus netAnalysis)
    {
        SencesContral.Instance.data = netAnalysis;
        SencesContral.Instance.LoadSence("ChuZheng", null, true);
    }

    /// <summary>
    /// Requests details for elite stage id. The reply is handled by RecvGetJingYing.
    /// </summary>
    public void OpenJingYing()
    {
        (gamelogic as MainForMyCountry).SendMsg(new ChuZheng.GetJingYing(this, id));
    }

    /// <summary>
    /// Loads UIForJingYing two levels up and sets info before Initialize, so Initialize already has
    /// the reply.
    /// </summary>
    public void RecvGetJingYing(ChuZheng.GetJingYing netAnalysis)
    {
        this.uiParent.uiParent.Load("UIForJingYing");
        this.uiParent.uiParent.GetSprite<UIForJingYing>("UIForJingYing").info = netAnalysis;
        this.uiParent.uiParent.GetSprite<UIForJingYing>("UIForJingYing").Initialize();
    }
}
