/*
 * Sets up the switch-account button and the user label according to the build version. In the
 * Normal build the button reopens DengLuGroup in login mode. SetLabel, called after a successful
 * CheckUser, either greets the last actor or, when there is none, calls OnKaiShiYouXi so the start
 * flow can open character creation.
 */
using UnityEngine;

public class QieHuanZhangHao_Group : CLUIGroup
{

    public QieHuanZhangHao_Group() : base() { }

    protected override string sprites()
    {
        return @"
		qiehuanzhanghao,			qiehuanzhanghao_Btn,			Button
		user_Label,					user_Label,						Label;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
        // The Normal build also shows placeholder text until SetLabel replaces it.
        switch (VersionContral.versionName)
        {
            case VersionName.V_360:
                this.GetSprite<UIButton>("qiehuanzhanghao").scriptWithMethodToInvoke = this;
                this.GetSprite<UIButton>("qiehuanzhanghao").methodToInvoke = "OnQieHuan_360";
                
                break;
            case VersionName.V_91:
                break;
            case VersionName.V_Normal://Normal
                InitButton();
                SetLabel1();
                break;
        }
    }


    void InitButton()
    {
        this.GetSprite<UIButton>("qiehuanzhanghao").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("qiehuanzhanghao").methodToInvoke = "OnBtn";
    }

    void OnBtn()
    {
        // The group is shown before OnDL runs, even though OnDL shows it as well.
        GameObject.Find("DengLuKaiShiItem").GetComponent<DengLuKaiShiItemForLogin>().ShowSprite("DengLuGroup", true);
        GameObject.Find("DengLuGroup").GetComponent<DengLuGroupForLogin>().OnDL();
    }

    public void SetLabel()
    {
        switch(VersionContral.versionName)
        {
            case VersionName.V_360:
                 // The 360 build shows the actor name as it is, even when it is empty.
                 this.GetSprite<CLUILabel>("user_Label").Text = GamePlayer.Instance.users.last_login_actor;
                 break;
            case VersionName.V_91:
                 break;
            case VersionName.V_Normal:
                 // An empty actor name reruns the start-button logic. In the Normal build with a
                 // saved username, that logic opens character creation.
                 if (GamePlayer.Instance.users.last_login_actor == string.Empty)
                 {
                     GameObject.Find("KaiShiYouXiGroup").GetComponent<KaiShiYouXiGroupForFogin>().OnKaiShiYouXi();
                 }

                 else
                 {
                     this.GetSprite<CLUILabel>("user_Label").Text = "您好!" + GamePlayer.Instance.users.last_login_actor;
                     GMLog.CreatGMLog("登陆成功！请开始游戏", CLUILabel.Enum_NormalColor.Huang, 0.2f);
                 }
            break;
        }
    }

    void SetLabel1()
    {
        this.GetSprite<CLUILabel>("user_Label").Text = "您还未建立角色";
    }

	void OnQieHuan_360() 
	{
		// Passes the account switch to the Android side by method name.
		GUIUtils.callAndroidJava("unityCallSdkreLogin");
	}
}
