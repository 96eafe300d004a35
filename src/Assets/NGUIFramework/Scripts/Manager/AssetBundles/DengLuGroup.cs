/*
 * Drives a login and registration panel. OnDL and OnZC switch between the two modes by scaling the
 * confirm-password widgets to zero or one and recording the mode in UserChoic. OnQueRen then reads
 * the text fields and sends either a CheckUser or a UserRegister message. The name and password
 * travel in strUser and strPassWord, which SaveInfo writes to PlayerPrefs under "username" and
 * "password". A successful registration reply is followed by a CheckUser with the same values, and
 * a successful CheckUser reply switches the screens to the KaiShiYouXiGroup view.
 */
using UnityEngine;

public class DengLuGroupForLogin : CLUIGroup
{
    /// <summary>
    /// Chooses what OnQueRen does. Only OnDL and OnZC set it, so until one of them runs the field
    /// holds its default, the first member enZC.
    /// </summary>
    public enum Choic
    {
        enZC,   //注册
        enDL,   //登录

    }

    /// <summary>
    /// strUser, strPassWord and strSurePassWord are copies taken from the text fields when a
    /// request is made. SaveInfo and the reply handlers read these copies, not the live fields, so
    /// they store exactly what was sent.
    /// </summary>
    string strUser;
    UITextField User;

    string strPassWord;
    UITextField PassWord;

    string strSurePassWord;
    UITextField SurePassWord;

    Choic UserChoic;

    /// <summary>
    /// The first column of each line is the key later passed to GetSprite, and the last column is
    /// the widget type. The base class reads this table.
    /// </summary>
    protected override string sprites()
    {
        return @"
		Item,				Item,				Item;
		dengluzhanghao_di,	dengluzhanghao_di,	Button;
		zhucezhanghao_di,	zhucezhanghao_di,	Button;
		queren,				queren,				Button;
		fanhui,				fanhui,				Button;
		querenmima,			querenmima,			Button;
		querenmimaLabel,	querenmimaLabel,	Label;
		querenshurukuang,	querenshurukuang,	Button;
		jiqimadenglu_Btn,	jiqimadenglu_Btn,	Button;	
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        // The Init steps run after base.Initialize and look their widgets up through GetSprite.
        base.Initialize();

        InitItem();
        InitButton();
        InitFieldText();

        strUser = string.Empty;
        strPassWord = string.Empty;
        strSurePassWord = string.Empty;
    }

    void InitItem()
    {
        this.GetSprite<CLUIItem>("Item").Initialize();
        // At start this shows the same zhucezhanghao subgroup that OnZC shows, which matches
        // UserChoic defaulting to enZC.
        this.GetSprite<CLUIItem>("Item").ShowSprite("zhucezhanghao", true);
    }

    void InitButton()
    {
        // Each button stores this object and a method name as a string. The strings must match the
        // method names below exactly, including the private OnQueRen and OnFanHui.
        this.GetSprite<UIButton>("dengluzhanghao_di").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("dengluzhanghao_di").methodToInvoke = "OnDL";

        this.GetSprite<UIButton>("zhucezhanghao_di").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("zhucezhanghao_di").methodToInvoke = "OnZC";


        this.GetSprite<UIButton>("queren").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("queren").methodToInvoke = "OnQueRen";

        this.GetSprite<UIButton>("fanhui").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("fanhui").methodToInvoke = "OnFanHui";

        this.GetSprite<UIButton>("jiqimadenglu_Btn").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("jiqimadenglu_Btn").methodToInvoke = "OnJQM";
    }

    void InitFieldText()
    {
        // transform.Find resolves these paths under this object. If a path no longer matches, Find
        // returns null and GetComponent throws.
        User = transform.Find("zhanghaoLabel/zhanghao").GetComponent<UITextField>();
        PassWord = transform.Find("mimaLabel/mima").GetComponent<UITextField>();
        SurePassWord = transform.Find("querenmimaLabel/querenmima").GetComponent<UITextField>();

    }

    public void OnDL()
    {
        // Login mode hides the confirm-password button, box and label by scaling them to zero. It
        // also shows jiqimadenglu_Btn, which calls OnJQM.
        this.GetSprite<UIButton>("querenmima").transform.localScale = Vector3.zero;
        this.GetSprite<UIButton>("querenshurukuang").transform.localScale = Vector3.zero;
        this.GetSprite<SpriteText>("querenmimaLabel").transform.localScale = Vector3.zero;

        this.GetSprite<UIButton>("jiqimadenglu_Btn").transform.localScale = Vector3.one;

        // This also makes the parent item show this group, so DengLuZhangHao_Group and
        // QieHuanZhangHao_Group can call OnDL to open the panel straight in login mode.
        GameObject.Find("DengLuKaiShiItem").GetComponent<DengLuKaiShiItemForLogin>().ShowSprite("DengLuGroup",true);

        
        Debug.Log("Find DengLuKaiShiItem"+ GameObject.Find("DengLuKaiShiItem"));

        this.GetSprite<CLUIItem>("Item").ShowSprite("dengruzhanghao", true);

        UserChoic = Choic.enDL;

    }

    public void OnZC()
    {

        // Registration mode undoes OnDL: the confirm-password widgets return to full size and
        // jiqimadenglu_Btn is hidden.
        this.GetSprite<UIButton>("querenmima").transform.localScale = Vector3.one;
        this.GetSprite<UIButton>("querenshurukuang").transform.localScale = Vector3.one;
        this.GetSprite<SpriteText>("querenmimaLabel").transform.localScale = Vector3.one;

        this.GetSprite<UIButton>("jiqimadenglu_Btn").transform.localScale = Vector3.zero;

        this.GetSprite<CLUIItem>("Item").ShowSprite("zhucezhanghao", true);

        UserChoic = Choic.enZC;
    }

    void OnQueRen()
    {
        switch (UserChoic)
        {
            case Choic.enDL:

                strUser = User.Text;
                strPassWord = PassWord.Text;

                // In login mode an empty name falls back to device registration through OnJQM, and
                // the typed password is dropped.
                if (strUser.Length < 1)
                {
                    OnJQM();
                }

                else
                {
                     gamelogic.SendMsg(new UserManager.CheckUser(this, strUser, strPassWord));
                }

                break;

            case Choic.enZC:

                strUser = User.Text;
                strPassWord = PassWord.Text;
                strSurePassWord = SurePassWord.Text;

                // The checks run in this order. With "abc" and "abd" the mismatch message shows.
                // With "abc" entered twice the length check fails, because 3 < 6. The name itself
                // is not checked.
                if (strPassWord != strSurePassWord)
                {
                    GMLog.CreatGMLog("两次输入密码不一致", CLUILabel.Enum_NormalColor.Hong, 0.2f);
                }

                else if (strPassWord.Length < 6)
                {
                    GMLog.CreatGMLog("密码长度过短", CLUILabel.Enum_NormalColor.Hong, 0.2f);
                }

                else
                {
                    gamelogic.SendMsg(new UserManager.UserRegister(this, strUser, strPassWord));
                }

                break;

        }

    }

    void OnFanHui()
    {
        // Going back shows KaiShiYouXiGroup again and clears the typed text, but strUser and
        // strPassWord keep their last values.
        GameObject.Find("DengLuKaiShiItem").GetComponent<DengLuKaiShiItemForLogin>().ShowSprite("KaiShiYouXiGroup",true);
        GameObject.Find("zuoshangxinxiItem").GetComponent<ZuoShangXinXiItemForLogin>().ShowSprite("dengluzhanghao",true);

        User.Text = string.Empty;
        PassWord.Text = string.Empty;
        SurePassWord.Text = string.Empty;
    }

    public void RevcUserManager_UserRegister(UserManager.UserRegister netAnalysis)
    {
        // A flag of 1 counts as success. The values are saved first, then the CheckUser logs in
        // with the same strUser and strPassWord.
        if (netAnalysis.flag == 1)
        {

            SaveInfo();
            GMLog.CreatGMLog("注册成功！", CLUILabel.Enum_NormalColor.Huang, 0.2f);

            GameObject.Find("DengLuKaiShiItem").GetComponent<DengLuKaiShiItemForLogin>().ShowSprite("KaiShiYouXiGroup",true);

            gamelogic.SendMsg(new UserManager.CheckUser(this,strUser,strPassWord));

        }

        else
        {
            // If registration fails with the device identifier as the name (set by OnJQM or
            // SenMsg), the code logs in with that identifier as both name and password. Any other
            // failure just shows the reason.
            if (strUser == SystemInfo.deviceUniqueIdentifier)
            {
                gamelogic.SendMsg(new UserManager.CheckUser(this, SystemInfo.deviceUniqueIdentifier, SystemInfo.deviceUniqueIdentifier));
            }
            else
            {
                GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }
    }

    public void RevcUserManager_CheckUser(UserManager.CheckUser netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // After SaveInfo the qiehuanzhanghao view is shown. Its SetLabel can in turn call
            // OnKaiShiYouXi when no actor name is set.
            SaveInfo();
            GameObject.Find("zuoshangxinxiItem").GetComponent<ZuoShangXinXiItemForLogin>().ShowSprite("qiehuanzhanghao",true);
            GameObject.Find("DengLuKaiShiItem").GetComponent<DengLuKaiShiItemForLogin>().ShowSprite("KaiShiYouXiGroup",true);
           
            GameObject.Find("zuoshangxinxiItem").GetComponent<ZuoShangXinXiItemForLogin>().GetSprite<QieHuanZhangHao_Group>("qiehuanzhanghao").SetLabel();
                
        }

        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    void SaveInfo()
    {
        PlayerPrefs.SetString("username", strUser);
        PlayerPrefs.SetString("password", strPassWord);
    }
    
    /// <summary>
    /// Works like OnJQM, except the string is passed in. KaiShiYouXiGroupForFogin calls it with the
    /// device identifier when no username has been saved.
    /// </summary>
    public void SenMsg(string strSysInfo)
    {
        strUser = strSysInfo;
        strPassWord = strSysInfo;

        SaveInfo();

        gamelogic.SendMsg(new UserManager.UserRegister(this, strUser, strPassWord));
    }

    public void OnJQM()
    {
        // The identifier is saved before any reply arrives, so PlayerPrefs holds it even if
        // registration fails.
        strUser = SystemInfo.deviceUniqueIdentifier;
        strPassWord = SystemInfo.deviceUniqueIdentifier;

        SaveInfo();
        gamelogic.SendMsg(new UserManager.UserRegister(this, SystemInfo.deviceUniqueIdentifier, SystemInfo.deviceUniqueIdentifier));
    }
}
