/*
 * Management panel for the government shown for GamePlayer.Instance.other while the current user
 * occupies it. SetInfo fills the level, tax counters and occupant labels, and Update redraws the
 * two countdowns every frame. Release and the two speed-up buttons send requests whose replies
 * open UIForOtherSure_Group with a kind number; m_nKind carries which speed-up button was pressed
 * across that round trip. Replacing the defender goes through the UIForWuJiang picker and then
 * protectGovernment, whose reply closes the panel.
 */
using UnityEngine;

public class UIForOtherGov_Group : CLUIPanel1
{
    /// <summary>
    /// 0 until a speed-up button is pressed; 2 after jiasushuishou and 3 after yuanbaojiashou, read
    /// when the slaveSpeedUpPress reply arrives to choose the confirm dialog kind.
    /// </summary>
    private int m_nKind = 0;

	public UIForOtherGov_Group()
    {

    }

    protected override string sprites()
    {
         return @"	
		guanbi,					guanbi,						Button;
		shifang,				shifang,					Button;
		huanfang,				huanfang,					Button;
		jiasushuishou,			jiasushuishou,				Button;
		yuanbaojiashou,			yuanbaojiashou,				Button;
		GovLevel_Label,			GovLevel_Label,				Label;
		shuishoucishu_Label,	shuishoucishu_Label,		Label;
		zhanling_Label,			zhanling_Label,				Label;
		zhanlingtime_Label,		zhanlingtime_Label,			Label;
		shuishoutime_Label,		shuishoutime_Label,			Label;
		miaoshu_Label,			miaoshu_Label,				Label;
		menpaihao_Label,		menpaihao_Label,			Label;
		";
    }

    protected override string resources()
    {
        return @"
		UIForWuJiang,						UIPrefabs/UIForWuJiang,										Panel;
		UIForOtherSure_Group,				UIPrefabs/UIForOtherCountry/UIForOtherSure_Group,			Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        // Only wires the handlers; SetInfo must be called separately to fill the labels and choose
        // which speed-up button is visible.
        InitButton();
    }

    /// <summary>
    /// 按钮初始化
    /// </summary>
    private void InitButton()
    {
        //关闭
        this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        // Handlers are invoked by name, so each string must match a method of this class.
        this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
        //释放
        this.GetSprite<UIButton>("shifang").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("shifang").methodToInvoke = "OnShiFang";
        //换防
        this.GetSprite<UIButton>("huanfang").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("huanfang").methodToInvoke = "OnHuanFang";
        //加速税收
        this.GetSprite<UIButton>("jiasushuishou").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("jiasushuishou").methodToInvoke = "OnJiaSuShuiShou";
        //元宝加收
        this.GetSprite<UIButton>("yuanbaojiashou").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("yuanbaojiashou").methodToInvoke = "OnYuanBaoJiaShou";
    }

    /// <summary>
    /// 关闭
    /// </summary>
    void OnGuanBi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_call_off");
        PClose();
    }

    /// <summary>
    /// 释放
    /// </summary>
    void OnShiFang()
    {
        // Sends only other.id; the confirm dialog for giving up is opened by the reply, not here.
        gamelogic.SendMsg(new NetOther.unprotetClick(this, GamePlayer.Instance.other.id));
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
    }

    /// <summary>
    /// 换防
    /// </summary>
    void OnHuanFang()
    {
        Load("UIForWuJiang");
        this.GetSprite<UIForWuJiang>("UIForWuJiang").Initialize();
        this.GetSprite<UIForWuJiang>("UIForWuJiang").SetWuJiangKaButton("chuzheng", this, "OnChuZheng");
        // The picker's chuzheng button is routed to OnChuZheng, which sends the replacement
        // request.
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
    }

    /// <summary>
    /// 铜币加收
    /// </summary>
    void OnJiaSuShuiShou()
    {
        // Both speed-up buttons send the same request, so m_nKind alone tells the reply which one
        // was pressed; a second press before the reply leaves the later value.
        gamelogic.SendMsg(new NetOther.slaveSpeedUpPress(this, GamePlayer.Instance.other.id));
        m_nKind = 2;
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
    }

    /// <summary>
    /// 元宝加收
    /// </summary>
    void OnYuanBaoJiaShou()
    {
        gamelogic.SendMsg(new NetOther.slaveSpeedUpPress(this, GamePlayer.Instance.other.id));
        m_nKind = 3;
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
    }

    /// <summary>
    /// 请求更换将士
    /// </summary>
    void OnChuZheng()
    {
        // Reads the general chosen in the picker opened by OnHuanFang, so that picker must still
        // be loaded.
        gamelogic.SendMsg(new NetOther.protectGovernment(this, GetSprite<UIForWuJiang>("UIForWuJiang").curChuZhengGenId, GamePlayer.Instance.other.id));
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
    }

    public void SetInfo()
    {
        // With no free collections left the gold button replaces the free one and the counter
        // turns red; e.g. freeCoinTimes 0 and freeCoinMax 10 shows 0/10 in red.
        if (GamePlayer.Instance.other.freeCoinTimes <= 0)
        {
            this.GetSprite<UIButton>("jiasushuishou").transform.localScale = Vector3.zero;
            this.GetSprite<UIButton>("yuanbaojiashou").transform.localScale = Vector3.one;
        }
        else
        {
            this.GetSprite<UIButton>("jiasushuishou").transform.localScale = Vector3.one;
            this.GetSprite<UIButton>("yuanbaojiashou").transform.localScale = Vector3.zero;
        }
        this.GetSprite<CLUILabel>("GovLevel_Label").Text = GamePlayer.Instance.other.government_level.ToString();
        if (GamePlayer.Instance.other.freeCoinTimes <= 0)
        {
            this.GetSprite<CLUILabel>("shuishoucishu_Label").NormalColor = CLUILabel.Enum_NormalColor.Hong;
        }
        this.GetSprite<CLUILabel>("shuishoucishu_Label").Text = GamePlayer.Instance.other.freeCoinTimes.ToString()+"/"+GamePlayer.Instance.other.freeCoinMax.ToString();
        this.GetSprite<CLUILabel>("zhanling_Label").Text = GamePlayer.Instance.users.name + "  占领  " + GamePlayer.Instance.other.name + " 中";
        this.GetSprite<CLUILabel>("miaoshu_Label").Text = "每5分钟税收获1次铜币,每天最多收获10次,使用元宝额外加收10次";
        this.GetSprite<CLUILabel>("menpaihao_Label").Text = "门牌号：" + GamePlayer.Instance.other.id.ToString();
    }

    void Start()
    {

    }

    void Update()
    {
        // Both countdowns subtract realtimeSinceStartup from stored times each frame; a negative
        // gap is clamped to zero by FormatTime.
        this.GetSprite<CLUILabel>("zhanlingtime_Label").Text = "剩余占领时间:" + FormatTime((int)(GamePlayer.Instance.other.zhufangremainTime - Time.realtimeSinceStartup));
        // Once the tax time has passed the label shows zero, and while shuishouLeft stays positive
        // OnShuaXin on the UIMain object is called on every frame.
        if (GamePlayer.Instance.other.time <= Time.realtimeSinceStartup)
        {
            this.GetSprite<CLUILabel>("shuishoutime_Label").Text = "税收剩余时间:" + FormatTime(0);
            if (GamePlayer.Instance.other.shuishouLeft > 0)
            {
                GameObject.FindWithTag("UIMain").GetComponent<UIMainForOtherCountry>().OnShuaXin();
            }
        }
        else
        {
            this.GetSprite<CLUILabel>("shuishoutime_Label").Text = "税收剩余时间:" + FormatTime((int)(GamePlayer.Instance.other.time - Time.realtimeSinceStartup));
        }
    }

    /// <summary>
    /// Formats seconds as hh:mm:ss with two-digit padding; e.g. 3725 gives 01:02:05, and 360000
    /// gives 100:00:00 because hours are not capped.
    /// </summary>
    private string FormatTime(int time)
    {
        if (time < 0)
        {
            time = 0;
        }
        return (time / 3600 >= 10 ? (time / 3600).ToString() : "0"+(time / 3600).ToString() )+ ":" + (time % 3600 / 60 >= 10 ? (time % 3600 / 60).ToString() : "0" + (time % 3600 / 60).ToString()) + ":" + (time % 60 >= 10 ? (time % 60).ToString() : "0" + (time % 60).ToString());
    }

    public void RevcNetOther_unprotetClick(NetOther.unprotetClick netAnalysis)
    {
        // On flag 1 the confirm dialog opens as kind 1, and reason 2 also shows a troops message;
        // on failure the reason text is shown as is.
        if (netAnalysis.flag == 1)
        {
            Load("UIForOtherSure_Group");
            this.GetSprite<UIForOtherSure_Group>("UIForOtherSure_Group").Initialize();
            this.GetSprite<UIForOtherSure_Group>("UIForOtherSure_Group").SetInfo(1);
            if (netAnalysis.reason.Equals("2"))
            {
                GMLog.CreatGMLog("兵力不足");
            }
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason);
        }
    }

    /// <summary>
    /// 加收结果模块
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void RevcNetOther_slaveSpeedUpPress(NetOther.slaveSpeedUpPress netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // Gold is checked locally: if needGold exceeds gold_num, kind 4 offers recharge;
            // otherwise m_nKind 2 gives kind 2 and any other value gives kind 3.
            if (GamePlayer.Instance.other.needGold > GamePlayer.Instance.users.gold_num)
            {
                Load("UIForOtherSure_Group");
                this.GetSprite<UIForOtherSure_Group>("UIForOtherSure_Group").Initialize();
                this.GetSprite<UIForOtherSure_Group>("UIForOtherSure_Group").SetInfo(4);
            }
            else
            {
                Load("UIForOtherSure_Group");
                this.GetSprite<UIForOtherSure_Group>("UIForOtherSure_Group").Initialize();
                if (m_nKind == 2)
                {
                    this.GetSprite<UIForOtherSure_Group>("UIForOtherSure_Group").SetInfo(2);
                }
                else
                {
                    this.GetSprite<UIForOtherSure_Group>("UIForOtherSure_Group").SetInfo(3);
                }
            }
        }
        else if (netAnalysis.reason.Equals("0"))
        {
            // On failure reasons 0 and 1 map to fixed messages and any other reason is shown raw.
            GMLog.CreatGMLog("元宝不足！");
        }
        else if (netAnalysis.reason.Equals("1"))
        {
            GMLog.CreatGMLog("元宝加收次数已达上限");
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason);
        }
    }
    /// <summary>
    /// 更换
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void RevcNetOther_protectGovernment(NetOther.protectGovernment netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GMLog.CreatGMLog("换防成功");
            // The experience message uses the previous generalName, which is overwritten with the
            // new defender's name on the next line.
            GMLog.CreatGMLog(GamePlayer.Instance.other.generalName + "获得" + netAnalysis.getExp.ToString() + "经验");
            GamePlayer.Instance.other.generalName = netAnalysis.protectGeneralName;
            GameObject.FindWithTag("OtherCountry").transform.Find("Plane/Goverment").GetComponent<UIForOther_Gover>().SetState();
        }
        else if (netAnalysis.reason.Equals("1"))
        {
            GMLog.CreatGMLog(" 自己官府换将士兵数不足 ");
        }
        else if (netAnalysis.reason.Equals("2"))
        {
            GMLog.CreatGMLog(" 士兵不足 ");
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason);
        }
        // Runs after success and failure alike, so the panel always closes on this reply.
        PClose();
    }
}
