/*
 * Runs the start-game panel. The server button requests the server list and shows it in the loaded
 * FuWuQi_Group, and SetLabel shows the chosen server and a new-server marker. The start button
 * branches on the build version. In the Normal build it registers the device when no username is
 * saved, opens character creation when no actor exists, or logs in through SenLogin. A successful
 * userlogin reply sends Start.
 */
using UnityEngine;

public class KaiShiYouXiGroupForFogin : CLUIGroup
{
    protected override string sprites()
    {
        return @"
		fuwuqi,			fuwuqi,			Button;
		kaishiyouxi,	kaishiyouxi,	Button;
		fuwuqi_Label,	fuwuqi_Label,	Label;
		Xin,			Xin,			Button;
		";
    }

    protected override string resources()
    {
		// Load takes these same keys to instantiate the prefabs on demand, and GetSprite then
		// reaches them.
		return @"
		FuWuQi_Group,			UIPrefabs/FuWuQi_Group,				Group;
		ChuangJianJueSe_Group,  UIPrefabs/ChuangJianJueSe_Group,    Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
    }

    void InitButton()
    {
        this.GetSprite<UIButton>("kaishiyouxi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("kaishiyouxi").methodToInvoke = "OnKaiShiYouXi";

        this.GetSprite<UIButton>("fuwuqi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("fuwuqi").methodToInvoke = "OnFWQ";
    }

    public void OnKaiShiYouXi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        switch (VersionContral.versionName)
        {
            case VersionName.V_360:
                // The 360 build continues only when serverStatus is 1 or 4. Game states other than
                // the two handled below do nothing.
                if (GamePlayer.Instance.serverStatus == 1 || GamePlayer.Instance.serverStatus == 4)
                {
                    switch(GamePlayer.Instance.gameState)
                    {
                        case GameState.NoLogin:
                            //sdk_login
                            GUIUtils.callAndroidJava("unityCallSdkLogin");
                            break;
                        case GameState.InLogin:
                            gamelogic.SendMsg(new UserManager.UserLogin(GamePlayer.Instance.users.username,GamePlayer.Instance.users.password));
                            break;
                    }
                }
                else
                {
                    GMLog.CreatGMLog("你选择的服务器未开启！", CLUILabel.Enum_NormalColor.Hong, 0.2f);
                }

                break;
            case VersionName.V_91:
                break;
            case VersionName.V_Normal:
                // An empty label means no server has been chosen yet, because SetLabel is what
                // fills it.
                if (this.GetSprite<CLUILabel>("fuwuqi_Label").Text.Equals(string.Empty))
                {
                    GMLog.CreatGMLog("请选择服务器", CLUILabel.Enum_NormalColor.Hong, 0.2f);
                }

                else
                {
                    // Without a saved username the device is registered through
                    // DengLuGroupForLogin.SenMsg. Its reply chain then logs in.
                    if (PlayerPrefs.HasKey("username"))
                    {
                        if (GamePlayer.Instance.users.last_login_actor == string.Empty)
                        {
                            // The panel is loaded only when no ChuangJianJueSe_Group is active in
                            // the scene, so repeated clicks do not stack copies.
                            if (!GameObject.Find("ChuangJianJueSe_Group"))
                            {
                                //创建角色

                                Load("ChuangJianJueSe_Group");

                                // Initialize runs after Load. The scale is set to one because
                                // hidden widgets in these panels are kept at scale zero.
                                this.GetSprite<CLUIGroup>("ChuangJianJueSe_Group").Initialize();
                                this.GetSprite<CLUIGroup>("ChuangJianJueSe_Group").transform.localScale = (Vector3.one);
                            }
                        }

                        else
                        {
                            SenLogin();
                        }
                    }

                    else
                    {

                        GameObject.Find("DengLuGroup").GetComponent<DengLuGroupForLogin>().SenMsg(SystemInfo.deviceUniqueIdentifier);

                    }
                }

                break;
            case VersionName.V_Develop://开发者
                ((Login)(object)gamelogic).SendMessage("StartGame");
                break;
        }

    }

    void OnFWQ()
    {
        gamelogic.SendMsg(new UserManager.getServerList(this));
    }

    public void SetLabel(UserManager.serverInfo _info)
    {
        this.GetSprite<CLUILabel>("fuwuqi_Label").Text = _info.name;

        // An is_new of 1 shows the Xin marker. Any other value leaves its scale unchanged.
        if (_info.is_new == 1)
        {
            this.GetSprite<UIButton>("Xin").transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Same as the serverInfo overload, for callers that hold the name and flag separately.
    /// </summary>
    public void SetLabel(string name,int is_new)
    {
        this.GetSprite<CLUILabel>("fuwuqi_Label").Text = name;

        if (is_new == 1)
        {
            this.GetSprite<UIButton>("Xin").transform.localScale = Vector3.one;
        }
    }


    public void RevcUserManager_getServerList(UserManager.getServerList netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // On success FuWuQi_Group is loaded, initialized and handed the whole reply to build
            // its list.
            Load("FuWuQi_Group");
            this.GetSprite<CLUIGroup>("FuWuQi_Group").Initialize();
            this.GetSprite<FuWuQi_Group>("FuWuQi_Group").CreateList(netAnalysis);
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    public void RevcUserManager_userinit(UserManager.userinit netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            SenLogin();
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    public void SenLogin()
    {
        // Both values are read from PlayerPrefs at call time, so the request uses whatever
        // SaveInfo or OnStart left there.
        gamelogic.SendMsg(new UserManager.userlogin(this, PlayerPrefs.GetString("username"),PlayerPrefs.GetString("password")));
    }

    public void RevcUserManager_userlogin(UserManager.userlogin netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            gamelogic.SendMsg(new UserManager.Start());
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }
}
