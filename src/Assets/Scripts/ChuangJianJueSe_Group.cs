/*
 * Runs a character-creation panel. The player picks one of six head images and types or rolls a
 * name. OnStart then sends a userinit message with the name, the head URL, and the username and
 * password read from PlayerPrefs. The selected head is tracked in m_nSelectBtn, which SetBtnState
 * uses to mark the frames, and in PlayerHead, which is saved under "userhead". A successful
 * userinit reply records the name as last_login_actor, starts the login through KaiShiYouXiGroup
 * and destroys this panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class ChuangJianJueSe_Group : CLUIGroup
{
    bool IsRan = false;

    string _PlayerName;

    UITextField NameKey;

    int m_nSelectBtn;

    string PlayerHead;

	public ChuangJianJueSe_Group():
	base()
	{}
	
	protected override string sprites()
	{
        // Each head slot has two keys. touxiangN points at touxiang_N/touxiang, which receives the
        // picture, and touxiangkuangN points at touxiang_N, whose state shows the selection. The
        // numbers 1 to 6 must match the loop in SetBtnState.
        return @"
		saizi,				saizi,							Button;
		shurukuang_Label,	shurukuang_Label,				Label;
		touxiang1,			touxiang_1/touxiang,			Button;
		touxiang2,			touxiang_2/touxiang,			Button;
		touxiang3,			touxiang_3/touxiang,			Button;
		touxiang4,			touxiang_4/touxiang,			Button;
		touxiang5,			touxiang_5/touxiang,			Button;
		touxiang6,			touxiang_6/touxiang,			Button;
		touxiangkuang1,		touxiang_1,						Button;
		touxiangkuang2,		touxiang_2,						Button;
		touxiangkuang3,		touxiang_3,						Button;
		touxiangkuang4,		touxiang_4,						Button;
		touxiangkuang5,		touxiang_5,						Button;
		touxiangkuang6,		touxiang_6,						Button;
		start_Button,		start_Button,					Button;
		guanbi,				guanbi,							Button;
		";
	}
	
	protected override string resources()
	{
		return string.Empty;
	}
	
	public override void Initialize()
	{
		base.Initialize();

        InitButton();
        
        // GameObject.Find searches the whole scene for active objects only. If it finds nothing,
        // GetComponent throws.
        NameKey = GameObject.Find("shurukuang_Label/shurukuang_key").GetComponent<UITextField>();
	}


    void InitButton()
    {

        this.GetSprite<UIButton>("saizi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("saizi").methodToInvoke = "OnSaiZi";

        this.GetSprite<UIButton>("touxiang1").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("touxiang1").methodToInvoke = "Ontouxiang_1";

        this.GetSprite<UIButton>("touxiang2").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("touxiang2").methodToInvoke = "Ontouxiang_2";

        this.GetSprite<UIButton>("touxiang3").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("touxiang3").methodToInvoke = "Ontouxiang_3";

        this.GetSprite<UIButton>("touxiang4").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("touxiang4").methodToInvoke = "Ontouxiang_4";

        this.GetSprite<UIButton>("touxiang5").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("touxiang5").methodToInvoke = "Ontouxiang_5";

        this.GetSprite<UIButton>("touxiang6").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("touxiang6").methodToInvoke = "Ontouxiang_6";

        this.GetSprite<UIButton>("start_Button").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("start_Button").methodToInvoke = "OnStart";

        this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        // The head pictures are requested in a coroutine, and then slot 1 is selected so
        // PlayerHead has a value before start can be pressed.
        StartCoroutine(SetHeadPic());

        Ontouxiang_1();
    }

    IEnumerator SetHeadPic()
    {
        // All six calls run before the single yield, so the coroutine ends on the next frame.
        // These URLs must stay in step with the ones the Ontouxiang methods store.
        GUIUtils.SetHeadTexture(this.GetSprite<UIButton>("touxiang1").gameObject, "http://img.example:8080/nvfeizei.png");
        GUIUtils.SetHeadTexture(this.GetSprite<UIButton>("touxiang2").gameObject, "http://img.example:8080/liubei.png");
        GUIUtils.SetHeadTexture(this.GetSprite<UIButton>("touxiang3").gameObject, "http://img.example:8080/sunshangxiang.png");
        GUIUtils.SetHeadTexture(this.GetSprite<UIButton>("touxiang4").gameObject, "http://img.example:8080/zhugeliang.png");
        GUIUtils.SetHeadTexture(this.GetSprite<UIButton>("touxiang5").gameObject, "http://img.example:8080/diaochan.png");
        GUIUtils.SetHeadTexture(this.GetSprite<UIButton>("touxiang6").gameObject, "http://img.example:8080/dianwei.png");
        yield return null;
    }

    void OnSaiZi()
    {
        // The animation and the name request start together, and the animation does not wait for
        // the reply.
        StartCoroutine(StartRan());
        gamelogic.SendMsg(new UserManager.RandomName(this));

    }

    void OnStart()
    {
        // Only an empty name is rejected. The head and name are written to PlayerPrefs before the
        // request, so they stay saved even if userinit fails.
        if (NameKey.Text != string.Empty)
        {
           _PlayerName = NameKey.Text;

            PlayerPrefs.SetString("userhead", PlayerHead);

            PlayerPrefs.SetString("playername", _PlayerName);

            // The name and password come from PlayerPrefs, which DengLuGroupForLogin.SaveInfo
            // fills. When a key is missing, GetString returns an empty string.
            gamelogic.SendMsg(new UserManager.userinit(this, _PlayerName, PlayerPrefs.GetString("username"),PlayerPrefs.GetString("password"),PlayerHead));

        }

        else
        {
            GMLog.CreatGMLog("请输入姓名", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    IEnumerator StartRan()
    {
        int i = 0;
        // Five rounds of three states at 0.05 s each give about 0.75 s of flicker. The button then
        // settles on NORMAL.
        while (i < 5)
        {
            this.GetSprite<UIButton>("saizi").SetControlState(UIButton.CONTROL_STATE.NORMAL);
            yield return new WaitForSeconds(0.05f);
            this.GetSprite<UIButton>("saizi").SetControlState(UIButton.CONTROL_STATE.ACTIVE);
            yield return new WaitForSeconds(0.05f);
            this.GetSprite<UIButton>("saizi").SetControlState(UIButton.CONTROL_STATE.DISABLED);
            yield return new WaitForSeconds(0.05f);
            i++;

        }

        this.GetSprite<UIButton>("saizi").SetControlState(UIButton.CONTROL_STATE.NORMAL);
    }
    void OnGuanBi()
    {
        // Destroy takes effect at the end of the frame, so the log call after it still runs.
        Destroy(gameObject);
        Debug.Log("destroy");
    }

    void Ontouxiang_1()
    {
        // The index is set before SetBtnState because that method reads m_nSelectBtn. The matching
        // URL is stored after it.
        m_nSelectBtn = 1;

        SetBtnState();

        PlayerHead = "http://img.example:8080/nvfeizei.png";
    }

    void Ontouxiang_2()
    {
        m_nSelectBtn = 2;

        SetBtnState();

        PlayerHead = "http://img.example:8080/liubei.png";
    }

    void Ontouxiang_3()
    {
        m_nSelectBtn = 3;

        SetBtnState();

        PlayerHead = "http://img.example:8080/sunshangxiang.png";
    }

    void Ontouxiang_4()
    {
        m_nSelectBtn = 4;

        SetBtnState();

        PlayerHead = "http://img.example:8080/zhugeliang.png";
    }

    void Ontouxiang_5()
    {
        m_nSelectBtn = 5;

        SetBtnState();

        PlayerHead = "http://img.example:8080/diaochan.png";
    }

    void Ontouxiang_6()
    {
        m_nSelectBtn = 6;

        SetBtnState();

        PlayerHead = "http://img.example:8080/dianwei.png";
    }

    void SetBtnState()
    {
        // For example, with m_nSelectBtn at 3, touxiangkuang3 becomes DISABLED and frames 1, 2, 4,
        // 5 and 6 become NORMAL. A value outside 1–6 leaves all six NORMAL.
        for (int i = 1; i <= 6; i++)
        {
            if (i == m_nSelectBtn)
            {
                this.GetSprite<UIButton>("touxiangkuang" + i.ToString()).SetControlState(UIButton.CONTROL_STATE.DISABLED);
            }
            else
            {
                this.GetSprite<UIButton>("touxiangkuang" + i.ToString()).SetControlState(UIButton.CONTROL_STATE.NORMAL);
            }
        }
    }

    public void RevcUserManager_randomName(UserManager.RandomName netAnalysis)
    {
        // Any other flag is ignored without a message, and the name field keeps its text.
        if (netAnalysis.flag == 1)
        {
            NameKey.Text = netAnalysis.randomName;
        }
    }

    public void RevcUserManager_userinit(UserManager.userinit netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // The new name is stored before the login starts. After that the panel destroys
            // itself.
            GamePlayer.Instance.users.last_login_actor = _PlayerName;
            GameObject.Find("KaiShiYouXiGroup").GetComponent<KaiShiYouXiGroupForFogin>().SenLogin();
            Destroy(gameObject);
        }
    }
}
