/*
 * Fills the occupied-cell view with name, level, remaining count and head picture, and sends the
 * cell's action requests. CreateWeiZheMoGroup must run first, because it stores leave and head:
 * leave is sent with two of the requests, and head is read by the head-picture coroutine. Every
 * request carries UIForLaoFang.cage_number. On success each reply handler calls the parent panel's
 * ClearGroup and CreateGroup, which hides this group and shows the parent's Kong group with a
 * label built from the reply.
 */
using UnityEngine;
using System.Collections;

public class UIForLaoFangWeiZheMoGroup : CLUIGroup
{
    /// <summary>
    /// Level of the current occupant, copied in CreateWeiZheMoGroup; it stays 0 until that runs.
    /// </summary>
    private int leave;
    /// <summary>
    /// Head picture address from CreateWeiZheMoGroup, read later by Yield_Head.
    /// </summary>
    private string head;
    protected override string sprites()
    {
        return @"
		ButtonzShiFang,			ButtonShiFang,			Button;
		Button_ChouTa,			Button_ChouTa,			Button;
		Button_QuBuLie,			Button_QuBuLie,			Button;
		Button_ZhuoKuangGong,	Button_ZhuoKuangGong,	Button;
		Label3_kongxian,		Label3_kongxian,		Label;
		Label5_shengyucishu,	Label5_shengyucishu,	Label;
		Label7_ShengYushiJian,	Label7_ShengYushiJian,	Label;
		Label8_zuzhouni,		Label8_zuzhouni,		Label;
		Button_FangWen,			Button_FangWen,			Button;
		xiangkuang,				xiangkuang,				Button;
		";
    }

    /// <summary>
    /// Nothing is registered, so this group loads no extra resources.
    /// </summary>
    protected override string resources()
    {
        return @"
		";
    }

    //初始化  
    public override void Initialize()
    {
        base.Initialize();
        InitButton();
    }


    void InitButton()
    {

        // GetSprite is asked for the key ButtonzShiFang, the first column of its row in sprites().
        GetSprite<UIButton>("ButtonzShiFang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("ButtonzShiFang").methodToInvoke = "ShiFang";

        GetSprite<UIButton>("Button_ZhuoKuangGong").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Button_ZhuoKuangGong").methodToInvoke = "OnZhuoKuangGong";

        GetSprite<UIButton>("Button_ChouTa").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Button_ChouTa").methodToInvoke = "OnChouTa";

        GetSprite<UIButton>("Button_QuBuLie").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Button_QuBuLie").methodToInvoke = "OnQuBuLie";

        GetSprite<UIButton>("Button_FangWen").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Button_FangWen").methodToInvoke = "OnButton_FangWen";

    }

    void OnZhuoKuangGong()
    {
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // Sends the stored leave together with the shared cage number; the reply comes back in
        // RecvNetLaofang_ZuoKuangGongClick.
        gamelogic.SendMsg(new  NetLaoFang.ZuoKuangGongClick(this, leave,UIForLaoFang.cage_number));
    }


    void OnChouTa()
    {
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        gamelogic.SendMsg(new NetLaoFang.HenChouTaButtonClick(this, UIForLaoFang.cage_number));
    }

    void OnQuBuLie()
    {
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // Parameter order differs from the previous request: cage number first, then leave.
        gamelogic.SendMsg(new NetLaoFang.QuBuLieButtonClick(this, UIForLaoFang.cage_number,leave));
    }
    public void ShiFang()//释放被折磨的壮丁
    {   //亲手清除被释放的牢房
		// The scene's Prison head for this cell is cleared before the request is sent, so it is
		// gone even if the server's reply has flag other than 1.
		GameObject.Find("WorldForMyCountry/Plane/Prison").transform.GetComponent<Prison>().clearHead(UIForLaoFang.cage_number);
        
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        gamelogic.SendMsg(new NetLaoFang.ShiFangButtonClick(this, UIForLaoFang.cage_number));
    }
    void OnButton_FangWen()
    {
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        LoadingData loadingData = new LoadingData();

        // Queues a visit message for UIForLaoFang.ID in the loading data, to be used when the
        // OtherCountry scene loads.
        loadingData.msgList.Add(new NetFriend.friendVisit(UIForLaoFang.ID, 0));
        SencesContral.Instance.LoadSence("OtherCountry", loadingData);

    }
    //真正实现--折磨
    public void RecvNetLaofang_ZuoKuangGongClick(NetLaoFang.ZuoKuangGongClick netAnalysis)
    {
        // The cast relies on this group having been parented to UIForLaoFang in that panel's
        // InitGroup; under any other parent the as-cast yields null and the call throws.
        if (netAnalysis.flag == 1)
        {
            // The main UI label is refreshed only when the action succeeds.
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            (uiParent as UIForLaoFang).ClearGroup();
            (uiParent as UIForLaoFang).CreateGroup();
            (uiParent as UIForLaoFang).GetSprite<LaoFangGroup>("UIForLaoFangKongGroup").CreateLabel(netAnalysis);
        }

        else
        {
            GMLog.CreatGMLog(" 不能折磨啦！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }
    public void RecvNetLaofang_QuBuLieButtonClick(NetLaoFang.QuBuLieButtonClick netAnalysis)
    {
        // On success the parent's ClearGroup hides this group too, and CreateGroup shows only the
        // Kong group with the reply's label.
        if (netAnalysis.flag == 1)
        {
            (uiParent as UIForLaoFang).ClearGroup();
            (uiParent as UIForLaoFang).CreateGroup();
            (uiParent as UIForLaoFang).GetSprite<LaoFangGroup>("UIForLaoFangKongGroup").CreateLabel(netAnalysis);
        }
        else
        {
            GMLog.CreatGMLog("不能折磨啦！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }

    }

    public void RecvNetLaofang_HenChouTaButtonClick(NetLaoFang.HenChouTaButtonClick netAnalysis)
    {

        // Unlike the other handlers, this refreshes the main UI label before the flag check, so it
        // runs for failures as well.
        GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
        if (netAnalysis.flag == 1)
        {
            (uiParent as UIForLaoFang).ClearGroup();
            (uiParent as UIForLaoFang).CreateGroup();
            (uiParent as UIForLaoFang).GetSprite<LaoFangGroup>("UIForLaoFangKongGroup").CreateLabel(netAnalysis);
        }
        else
        {
            GMLog.CreatGMLog("不能折磨啦！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    public void RecvNetLaofang_ShiFangButtonClick(NetLaoFang.ShiFangButtonClick netAnalysis)
    {
        // The server's dec text is shown for every reply, so a failure still shows its reason.
        GMLog.CreatGMLog(netAnalysis.dec, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        string dec = netAnalysis.dec;
        // On success dec is shown again, the main label is refreshed and the view switches to the
        // Kong group.
        if (netAnalysis.flag == 1)
        {
            GMLog.CreatGMLog(dec, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            (uiParent as UIForLaoFang).ClearGroup();
            (uiParent as UIForLaoFang).CreateGroup();
            (uiParent as UIForLaoFang).GetSprite<LaoFangGroup>("UIForLaoFangKongGroup").CreateLabel(netAnalysis);
        }
    }


    public void RecvNetLaofang_YuanBaoJiaSuButtonClick(NetLaoFang.YuanBaoJiaSuButtonClick netAnalysis)
    { }

    //创建折磨图	
    public void CreateWeiZheMoGroup(NetLaoFang.LaoFangButtonClick netAnalysis)
    {
        // leave and head must be set here before any action button is pressed or Yield_Head runs.
        leave = netAnalysis.level;
        head = netAnalysis.headUrl;
        GetSprite<SpriteText>("Label5_shengyucishu").Text = "今日剩余折磨次数 ： " + netAnalysis.tortureNumber.ToString();
        //贴换头像和等级/角色名字
        GUIUtils.SetNameLabel(GetSprite<SpriteText>("Label3_kongxian"), netAnalysis.name + "   -" + netAnalysis.level, 230);
        GUIUtils.SetNameLabel(GetSprite<SpriteText>("Label8_zuzhouni"), netAnalysis.name + " 正在画圈圈诅咒你......", 400);
        // Unity runs a coroutine up to its first yield inside StartCoroutine, so the head texture
        // is applied immediately with the head just stored.
        StartCoroutine(Yield_Head(GetSprite<UIButton>("xiangkuang").gameObject));
    }
    IEnumerator Yield_Head(GameObject btn)
    {
        // The only yield comes after the texture call, so the coroutine ends on the next frame.
        GUIUtils.SetHeadTexture(btn, head);
        yield return null;
    }
}
