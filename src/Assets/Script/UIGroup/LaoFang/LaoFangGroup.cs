/*
 * A panel for one prison cage: it shows whether the cage is empty or holds a slave, and it runs
 * the cage's buttons. Server replies come in through the CreateLabel overloads, setLabel and
 * AgainSetLabel. Each one shows or hides buttons by scaling them to one or zero, fills in the
 * text, and usually sets TimeCD to the remaining seconds plus one. FixedUpdate counts TimeCD down
 * and shows it as hh:mm:ss. When it drops below zero, FixedUpdate hides the speed-up button and
 * asks for the cage again with LaoFangButtonClick. Speeding up takes three steps: the button asks
 * the server, the reply opens LaoFangJiaSuGroups, and that dialog's Yes calls QueDingYuanBao,
 * whose flag 1 reply reloads the cage.
 */
using UnityEngine;
using System.Collections;

public class LaoFangGroup : CLUIGroup
{
    /// <summary>
    /// Portrait URL of the current slave. Yield_Head reads this field when it runs, so each caller
    /// assigns it before StartCoroutine.
    /// </summary>
    string head;
    /// <summary>
    /// Countdown in seconds. Above zero FixedUpdate counts it down, exactly zero is idle, and below
    /// zero starts one refresh request.
    /// </summary>
    float TimeCD;
    protected override string sprites()
    {
        // The first column is the key that the GetSprite calls in this class use to find each
        // label and button.
        return @"
		Label1_zhuzi,			Label1_zhuzi,			Label;
		Label5_shengyucishu,	Label5_shengyucishu,	Label;
		Label7_ShengYushiJian,	Label7_ShengYushiJian,	Label;
		Buttonzhuanuli,			Buttonzhuanuli,			Button;
		ButtonShiFangNew,		ButtonShiFangNew,		Button;
		xiangkuang,				xiangkuang,				Button;
		Label6_kongxian,		Label6_kongxian,		Label;
		Button_JiaSu,			Button_JiaSu,			Button;
		Button_FangWenNew,		Button_FangWenNew,		Button;
		xiangkuangkong,			xiangkuangkong,			Button;
		";
    }

    protected override string resources()
    {
        // Onzhuanuli and RecvNetLaofang_DianJiYuanBaoJiaSuButtonClick pass these keys to Load.
        // ShiFangNew fetches UIForLaoFangWeiZheMoGroup from uiParent, not from this group.
        return @"
		UIForLaoFangZhuaNuLi,	UIPrefabs/UIForlaofang/UIForLaoFangZhuaNuLi,	Panel;
		LaoFangJiaSuGroups,		UIPrefabs/UIForlaofang/LaoFangJiaSuGroup,		Group;
		UIForLaoFangWeiZheMoGroup,	UIPrefabs/UIForlaofang/UIForLaoFangWeiZheMoGroup,	Group;
		";
    }
    public override void Initialize()
    {
        base.Initialize();
        // Each button calls a handler by its name as a string, so these strings must match the
        // method names below.
        GetSprite<UIButton>("Buttonzhuanuli").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Buttonzhuanuli").methodToInvoke = "Onzhuanuli";

        GetSprite<UIButton>("ButtonShiFangNew").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("ButtonShiFangNew").methodToInvoke = "ShiFangNew";

        GetSprite<UIButton>("Button_JiaSu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Button_JiaSu").methodToInvoke = "OnButton_JiaSu";

        GetSprite<UIButton>("Button_FangWenNew").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Button_FangWenNew").methodToInvoke = "OnButton_FangWenNew";
    }
    /// <summary>
    /// 钻石加速按钮事件
    /// </summary>
    void OnButton_JiaSu()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // Sends this group and the current cage number.
        // RecvNetLaofang_DianJiYuanBaoJiaSuButtonClick below takes this same message type.
        gamelogic.SendMsg(new NetLaoFang.DianJiYuanBaoJiaSuButtonClick(this, UIForLaoFang.cage_number));
    }
    /// <summary>
    /// 释放按钮事件
    /// </summary>
    void ShiFangNew()
    {
		// Clears the head in the 3D prison scene for this cage at once, before any reply. The
		// release message is then addressed to the sibling UIForLaoFangWeiZheMoGroup, not to this
		// group.
		GameObject.Find("WorldForMyCountry/Plane/Prison").transform.GetComponent<Prison>().clearHead(UIForLaoFang.cage_number);        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        gamelogic.SendMsg(new NetLaoFang.ShiFangButtonClick(uiParent.GetSprite<UIForLaoFangWeiZheMoGroup>("UIForLaoFangWeiZheMoGroup"), UIForLaoFang.cage_number));
    }
    /// <summary>
    /// 转奴隶按钮事件
    /// </summary>
    void Onzhuanuli()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // Load creates the capture panel under its resource key, and Initialize then runs on that
        // new instance.
        Load("UIForLaoFangZhuaNuLi");
        GetSprite<UIForLaoFangZhuaNuLi>("UIForLaoFangZhuaNuLi").Initialize();
    }
    /// <summary>
    /// 仇人访问按钮事件
    /// </summary>
    void OnButton_FangWenNew()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        LoadingData loadData = new LoadingData();
		// The loading job holds one queued message, a friend visit to UIForLaoFang.ID. LoadSence
		// switches to the OtherCountry scene and carries that job with it.
		loadData.msgList.Add(new NetFriend.friendVisit(UIForLaoFang.ID, 0));
        SencesContral.Instance.LoadSence("OtherCountry", loadData, false);
    }
    /// <summary>
    /// 监狱状态为空时,2个label等变化
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void CreateLabel(NetLaoFang.ShiFangButtonClick netAnalysis)
    {
        // The layout after a release: capture and empty frame shown, release and visit hidden.
        // When leftTime is 0 this overload leaves TimeCD as it was.
        GetSprite<UIButton>("Buttonzhuanuli").transform.localScale = Vector3.one;
        GetSprite<UIButton>("ButtonShiFangNew").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("Button_FangWenNew").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("xiangkuangkong").transform.localScale = Vector3.one;
        GetSprite<SpriteText>("Label6_kongxian").Text = " — 空 —";
        if (netAnalysis.leftTime == 0)
        {
            GetSprite<SpriteText>("Label7_ShengYushiJian").Text = string.Empty;
            GetSprite<UIButton>("Button_JiaSu").transform.localScale = Vector3.zero;
        }
        else
        {
            GetSprite<UIButton>("Button_JiaSu").transform.localScale = Vector3.one;
            // The extra second means the label shows 00:00:00 before the refresh. For example,
            // leftTime 90 gives TimeCD 91, which first shows 00:01:31, and the refresh comes about
            // 91 seconds later.
            TimeCD = netAnalysis.leftTime + 1;
        }
        GetSprite<SpriteText>("Label1_zhuzi").Text = "空空的牢房似乎很寂寞的样子……        赶快找点奴隶来打工吧，能获得铜币、经验和元宝。";
    }
    /// <summary>
    /// 抓取奴隶界面的label
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void CreateLabel(NetLaoFang.LaoFangButtonClick netAnalysis)
    {
        GetSprite<UIButton>("Buttonzhuanuli").transform.localScale = Vector3.one;
        GetSprite<UIButton>("ButtonShiFangNew").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("Button_FangWenNew").transform.localScale = Vector3.zero;
        // An empty name means the cage is empty, so the empty frame is shown. Any name hides the
        // frame.
        if (netAnalysis.name == string.Empty)
        {
            GetSprite<UIButton>("xiangkuangkong").transform.localScale = Vector3.one;
        }
        else
        {
            GetSprite<UIButton>("xiangkuangkong").transform.localScale = Vector3.zero;
        }
        GetSprite<SpriteText>("Label6_kongxian").Text = "— 空 —";
        GetSprite<SpriteText>("Label5_shengyucishu").Text = "今天剩余折磨次数 ：" + netAnalysis.tortureNumber.ToString();
        if (netAnalysis.leftTime == 0)
        {
            GetSprite<SpriteText>("Label7_ShengYushiJian").Text = string.Empty;
            GetSprite<UIButton>("Button_JiaSu").transform.localScale = Vector3.zero;
            // Setting TimeCD to zero stops FixedUpdate from counting and from sending another
            // LaoFangButtonClick.
            TimeCD = 0;
        }
        else
        {

            TimeCD = netAnalysis.leftTime + 1;
            GetSprite<UIButton>("Button_JiaSu").transform.localScale = Vector3.one;
        }
        GetSprite<SpriteText>("Label1_zhuzi").Text = "空空的牢房似乎很寂寞的样子……        赶快找点奴隶来打工吧，能获得铜币、经验和元宝。";

    }
    /// <summary>
    /// 状态为挖矿时，1个label一个状态，所有和奴隶有关的消息
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void CreateLabel(NetLaoFang.ZuoKuangGongClick netAnalysis)
    {
        // Mining layout. The URL is stored before the coroutine reads it. Capture is hidden and
        // release and visit are shown.
        head = netAnalysis.headUrl;
        GetSprite<UIButton>("xiangkuangkong").transform.localScale = Vector3.zero;
        StartCoroutine(Yield_Head(GetSprite<UIButton>("xiangkuang").gameObject));
        GetSprite<UIButton>("Buttonzhuanuli").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("ButtonShiFangNew").transform.localScale = Vector3.one;
        GetSprite<UIButton>("Button_FangWenNew").transform.localScale = Vector3.one;
        // The name label reads "name   -level".
        GUIUtils.SetNameLabel(GetSprite<SpriteText>("Label6_kongxian"), netAnalysis.slaveName + "   -" + netAnalysis.slaveLevel, 230);
        GetSprite<SpriteText>("Label5_shengyucishu").Text = "今天剩余折磨次数 ： " + netAnalysis.tortureNumber.ToString();
        if (netAnalysis.leftTime == 0)
        {
            GetSprite<SpriteText>("Label7_ShengYushiJian").Text = string.Empty;
            GetSprite<UIButton>("Button_JiaSu").transform.localScale = Vector3.zero;
        }
        else
        {
            GetSprite<UIButton>("Button_JiaSu").transform.localScale = Vector3.one;
            TimeCD = netAnalysis.leftTime + 1;
        }
        // In this story text, coin is the copper the slave brought back.
        GetSprite<SpriteText>("Label1_zhuzi").Text = netAnalysis.slaveName + "带着搞头来到了寒冷的高丽，他在那遇到了矿工郑大世，他们快快乐乐的一起挖煤，终于带回了" + netAnalysis.coin + "铜币。";
    }
    /// <summary>
    /// 状态为趋不裂时，1个label一个状态，所有和奴隶有关的消息
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void CreateLabel(NetLaoFang.QuBuLieButtonClick netAnalysis)
    {
        head = netAnalysis.headUrl;
        GetSprite<UIButton>("xiangkuangkong").transform.localScale = Vector3.zero;
        StartCoroutine(Yield_Head(GetSprite<UIButton>("xiangkuang").gameObject));
        GetSprite<UIButton>("Buttonzhuanuli").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("ButtonShiFangNew").transform.localScale = Vector3.one;
        GetSprite<UIButton>("Button_FangWenNew").transform.localScale = Vector3.one;
        GUIUtils.SetNameLabel(GetSprite<SpriteText>("Label6_kongxian"), netAnalysis.slaveName + "   -" + netAnalysis.slaveLevel, 230);
        GetSprite<SpriteText>("Label5_shengyucishu").Text = "今天剩余折磨次数 ： " + netAnalysis.tortureNumber.ToString();
        if (netAnalysis.leftTime == 0)
        {
            GetSprite<UIButton>("Button_JiaSu").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("Label7_ShengYushiJian").Text = string.Empty;
        }
        else
        {
            GetSprite<UIButton>("Button_JiaSu").transform.localScale = Vector3.one;
            TimeCD = netAnalysis.leftTime + 1;
        }
        // In this story text, the reward shown is experience.
        GetSprite<SpriteText>("Label1_zhuzi").Text = netAnalysis.slaveName + "被残忍的丢弃到原始森林，被成百上千的野兽咬的遍体鳞伤，奄奄一息的他被渔民在海边发现，为主公带回了" + netAnalysis.experience + "经验。";
    }
    /// <summary>
    /// 状态为孝心塔时，1个label一个状态，所有和奴隶有关的消息
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void CreateLabel(NetLaoFang.HenChouTaButtonClick netAnalysis)
    {
        head = netAnalysis.headUrl;
        GetSprite<UIButton>("xiangkuangkong").transform.localScale = Vector3.zero;
        StartCoroutine(Yield_Head(GetSprite<UIButton>("xiangkuang").gameObject));
        GetSprite<UIButton>("Buttonzhuanuli").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("ButtonShiFangNew").transform.localScale = Vector3.one;
        GetSprite<UIButton>("Button_FangWenNew").transform.localScale = Vector3.one;
        GUIUtils.SetNameLabel(GetSprite<SpriteText>("Label6_kongxian"), netAnalysis.slaveName + "   -" + netAnalysis.slaveLevel, 230);
        GetSprite<SpriteText>("Label5_shengyucishu").Text = "今天剩余折磨次数 ： " + netAnalysis.tortureNumber.ToString();
        if (netAnalysis.leftTime == 0)
        {
            GetSprite<UIButton>("Button_JiaSu").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("Label7_ShengYushiJian").Text = string.Empty;
        }
        else
        {
            GetSprite<UIButton>("Button_JiaSu").transform.localScale = Vector3.one;
            TimeCD = netAnalysis.leftTime + 1;
        }
        // A gold value of zero picks the "no money" text. Any other value names the yuanbao handed
        // over.
        if (netAnalysis.gold == 0)
        {
            GetSprite<SpriteText>("Label1_zhuzi").Text = "你用皮鞭狠狠的抽打" + netAnalysis.slaveName + "，将他打的皮开肉绽，惨不忍睹。他咬着牙说：打死我也没有钱。";
        }
        else
        {
            GetSprite<SpriteText>("Label1_zhuzi").Text = "你用皮鞭狠狠的抽打" + netAnalysis.slaveName + "，将他打的皮开肉绽，惨不忍睹。他疼痛难忍，终于交出了" + netAnalysis.gold + "元宝。";
        }
    }
    /// <summary>
    /// 格式化时间
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    string FormatTime(int time)
    {
        // Hours, minutes and seconds are each padded to two digits when below 10. For example,
        // 3725 gives 1 hour, 2 minutes (125/60) and 5 seconds, shown as "01:02:05". Hours have no
        // upper limit, so 360000 gives "100:00:00".
        return (time / 3600 >= 10 ? (time / 3600).ToString() : "0" + (time / 3600).ToString()) + ":" +
            (time % 3600 / 60 >= 10 ? (time % 3600 / 60).ToString() : "0" + (time % 3600 / 60).ToString()) + ":" +
            (time % 60 >= 10 ? (time % 60).ToString() : "0" + (time % 60).ToString());
    }
    /// <summary>
    /// 点击钻石花元宝减时按钮
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void RecvNetLaofang_DianJiYuanBaoJiaSuButtonClick(NetLaoFang.DianJiYuanBaoJiaSuButtonClick netAnalysis)
    {
        // Opens the confirmation dialog for spending yuanbao and sets it up.
        Load("LaoFangJiaSuGroups");
        GetSprite<CLUIGroup>("LaoFangJiaSuGroups").Initialize();
    }
    /// <summary>
    /// 确认花费元宝减时
    /// </summary>
    public void QueDingYuanBao()
    {
        // LaoFangJiaSuGroups.OntishiYes calls this method after the player confirms.
        gamelogic.SendMsg(new NetLaoFang.YuanBaoJiaSuButtonClick(this, UIForLaoFang.cage_number));
    }
    /// <summary>
    /// 受到花费元宝的结果 
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void RecvNetLaofang_YuanBaoJiaSuButtonClick(NetLaoFang.YuanBaoJiaSuButtonClick netAnalysis)
    {
        // Flag 1 means the speed-up went through. The main UI labels are redrawn, then the cage is
        // requested again. uiParent must be a UIForLaoFang, or the cast throws.
        if (netAnalysis.flag == 1)
        {
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            gamelogic.SendMsg(new NetLaoFang.LaoFangButtonClick((UIForLaoFang)uiParent, UIForLaoFang.cage_number));
        }
        else
        {
            // Any other flag only shows a yellow "not enough yuanbao" notice.
            GMLog.CreatGMLog("您的元宝不足", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    public void setLabel(NetLaoFang.LaoFangButtonClick netAnalysis)
    {
        // Labels are drawn only while a countdown is running.
        if (netAnalysis.leftTime != 0)
        {
            // get_num means something different in each case: copper for mining, experience for
            // throw, yuanbao for whip. A torture_type outside these three cases changes nothing.
            switch (netAnalysis.torture_type)
            {
                case (int)TortureType.Mining://挖矿

                    head = netAnalysis.headUrl;
                    GetSprite<UIButton>("xiangkuangkong").transform.localScale = Vector3.zero;
                    StartCoroutine(Yield_Head(GetSprite<UIButton>("xiangkuang").gameObject));
                    GetSprite<UIButton>("Button_FangWenNew").transform.localScale = Vector3.one;
                    GetLabel(netAnalysis);
                    GetSprite<SpriteText>("Label1_zhuzi").Text = netAnalysis.name +
                        "带着搞头来到了寒冷的高丽，他在那遇到了矿工郑大世，他们快快乐乐的一起挖煤，终于带回了" + netAnalysis.get_num + "铜币。";
                    break;
                case (int)TortureType.Throw://趋不列
                    head = netAnalysis.headUrl;
                    GetSprite<UIButton>("xiangkuangkong").transform.localScale = Vector3.zero;
                    StartCoroutine(Yield_Head(GetSprite<UIButton>("xiangkuang").gameObject));
                    GetLabel(netAnalysis);
                    GetSprite<UIButton>("Button_FangWenNew").transform.localScale = Vector3.one;
                    GetSprite<SpriteText>("Label1_zhuzi").Text = netAnalysis.name +
                        "被残忍的丢弃到原始森林，被成百上千的野兽咬的遍体鳞伤，奄奄一息的他被渔民在海边发现，为主公带回了" + netAnalysis.get_num + "经验。";
                    break;
                case (int)TortureType.Whip://鞭打
                    head = netAnalysis.headUrl;
                    GetSprite<UIButton>("xiangkuangkong").transform.localScale = Vector3.zero;
                    StartCoroutine(Yield_Head(GetSprite<UIButton>("xiangkuang").gameObject));
                    GetSprite<UIButton>("Button_FangWenNew").transform.localScale = Vector3.one;
                    GetLabel(netAnalysis);
					if (netAnalysis.get_num == 0)
					{
						GetSprite<SpriteText>("Label1_zhuzi").Text = "你用皮鞭狠狠的抽打" + netAnalysis.name + "，将他打的皮开肉绽，惨不忍睹。他咬着牙说：打死我也没有钱。";
					}
					else
					{
						GetSprite<SpriteText>("Label1_zhuzi").Text = "你用皮鞭狠狠的抽打" + netAnalysis.name + "，将他打的皮开肉绽，惨不忍睹。他疼痛难忍，终于交出了" + netAnalysis.get_num + "元宝。";
					}

                    break;

            }
        }
        else
        {
            // With no time left, nothing is drawn here and the cage is requested from the server
            // again.
            gamelogic.SendMsg(new NetLaoFang.LaoFangButtonClick((UIForLaoFang)uiParent, UIForLaoFang.cage_number));
        }
    }
    /// <summary>
    /// 原状态折磨后，再次设置Label
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void AgainSetLabel(NetLaoFang.LaoFangButtonClick netAnalysis)
    {
        // Draws the same portrait and shared labels as setLabel, but shows the cursing line
        // whatever the torture type.
        head = netAnalysis.headUrl;
        GetSprite<UIButton>("xiangkuangkong").transform.localScale = Vector3.zero;
        StartCoroutine(Yield_Head(GetSprite<UIButton>("xiangkuang").gameObject));
        GetLabel(netAnalysis);
        GetSprite<SpriteText>("Label1_zhuzi").Text = "蹲在牢房里的" + netAnalysis.name +
            "正在画圈圈诅咒你......";

    }
    /// <summary>
    /// 3个折磨状态共有的label
    /// </summary>
    /// <param name="netAnalysis"></param>
    void GetLabel(NetLaoFang.LaoFangButtonClick netAnalysis)
    {
        // TimeCD is set even when leftTime is 0. It then becomes 1, so the label shows 00:00:01
        // and a refresh is sent about a second later. The speed-up button is only ever shown here,
        // never hidden, so a hidden state from earlier stays hidden.
        GetSprite<UIButton>("Buttonzhuanuli").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("ButtonShiFangNew").transform.localScale = Vector3.one;
        if (netAnalysis.leftTime != 0)
        {
            GetSprite<UIButton>("Button_JiaSu").transform.localScale = Vector3.one;
        }
        TimeCD = netAnalysis.leftTime + 1;
        GUIUtils.SetNameLabel(GetSprite<SpriteText>("Label6_kongxian"), netAnalysis.name + "   -" + netAnalysis.level, 230);
        GetSprite<SpriteText>("Label5_shengyucishu").Text = "今天剩余折磨次数 ： " + netAnalysis.tortureNumber.ToString();
    }
    void FixedUpdate()
    {
        // The value is cut to a whole number before display, so 90.4 shows as 00:01:30. The count
        // then drops by one fixed timestep.
        if (TimeCD > 0)
        {
            GetSprite<SpriteText>("Label7_ShengYushiJian").Text = "距下次折磨奴隶还有" + FormatTime((int)TimeCD);
            TimeCD -= Time.fixedDeltaTime;
        }
        // Once below zero, one refresh is sent and TimeCD goes back to zero, so each expiry sends
        // one request.
        if (TimeCD < 0)
        {
            GetSprite<UIButton>("Button_JiaSu").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("Label7_ShengYushiJian").Text = string.Empty;
            gamelogic.SendMsg(new NetLaoFang.LaoFangButtonClick((UIForLaoFang)uiParent, UIForLaoFang.cage_number));
            TimeCD = 0;
        }
    }
	/// <summary>
	/// Sets the texture on the coroutine's first step, which StartCoroutine runs at once, using the
	/// URL in head at that moment. It then waits one frame.
	/// </summary>
	private IEnumerator Yield_Head(GameObject btn)
	{
        GUIUtils.SetHeadTexture(btn, head);
		yield return null;
	}
}

/// <summary>
/// The confirmation dialog for speeding up with yuanbao. Close and No destroy the dialog. Yes first
/// calls QueDingYuanBao on the parent, which must be a LaoFangGroup, and then destroys the dialog.
/// </summary>
public class LaoFangJiaSuGroups : CLUIGroup
{
    protected override string sprites()
    {
        return @"				
		guanbi,				guanbi,				Button;
		tishiYes,			tishiYes,			Button;
		tishiNO,			tishiNO,			Button;
		";
    }

    protected override string resources()
    {
        // This dialog loads no sub-resources.
        return @"	
		
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        // The buttons are wired after base.Initialize runs.
        InitButton();
    }

    void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "Onguanbi";

        GetSprite<UIButton>("tishiYes").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("tishiYes").methodToInvoke = "OntishiYes";

        GetSprite<UIButton>("tishiNO").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("tishiNO").methodToInvoke = "OntishiNO";
    }
    void Onguanbi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Destroy(gameObject);
    }
    void OntishiNO()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Destroy(gameObject);
    }
    /// <summary>
    /// The parent request is sent before the dialog destroys itself.
    /// </summary>
    void OntishiYes()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        ((LaoFangGroup)uiParent).QueDingYuanBao();
        Destroy(gameObject);
    }
}
