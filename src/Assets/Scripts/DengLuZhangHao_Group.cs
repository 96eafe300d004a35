/*
 * Sets up the login-account button according to the build version. The 360 build calls the Android
 * SDK login, the 91 build wires nothing, and the Normal build shows a placeholder label and opens
 * DengLuGroup in login mode through OnDL.
 */
using UnityEngine;

public class DengLuZhangHao_Group : CLUIGroup {

	public DengLuZhangHao_Group(): base() { }
	
	protected override string sprites()
	{ return @"
		dengluzhanghao,				dengluzhanghao_Btn,				Button;	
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
        // A version not listed here, such as V_Develop, gets no handler, so the button does
        // nothing.
        switch (VersionContral.versionName)
        {
            case VersionName.V_360:
                    this.GetSprite<UIButton>("dengluzhanghao").scriptWithMethodToInvoke = this;
                    this.GetSprite<UIButton>("dengluzhanghao").methodToInvoke = "OnDengLu_360";
                break;
            case VersionName.V_91:
                break;
            case VersionName.V_Normal://Normal
                this.GetSprite<CLUILabel>("user_Label").Text = "还未创建角色";
                InitButton();
                break;
        }

	}

    void InitButton()
    {
        this.GetSprite<UIButton>("dengluzhanghao").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("dengluzhanghao").methodToInvoke = "OnBtn";
    }

    void OnBtn()
    {
        // This relies on an active scene object named DengLuGroup that carries
        // DengLuGroupForLogin. Otherwise GetComponent throws.
        GameObject.Find("DengLuGroup").GetComponent<DengLuGroupForLogin>().OnDL();
        Debug.Log("Find DengLuGroup" + GameObject.Find("DengLuGroup"));
    }

	void OnDengLu_360()
	{
		GUIUtils.callAndroidJava("unityCallSdkLogin");
	}
}
