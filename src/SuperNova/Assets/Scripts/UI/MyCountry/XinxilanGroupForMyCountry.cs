/*
 * Drives a bar of six resource buttons. Each click plays a sound, records a kind id from 1 to 6 in
 * m_nKindID and sends a NetMainRecource.Main request for that kind. The injured-troops button
 * first checks users.injured_num and shows a message instead when it is zero. When a reply with
 * flag 1 arrives, the handler loads the UIForMainRecource group. It then passes the packet
 * together with the kind recorded at click time.
 */
using UnityEngine;

using UserManager;
using NetMainRecource;

public class XinxilanGroupForMyCountry : CLUIGroup
{
    /// <summary>
    /// Kind ids sent in the request and later passed to SetInfo. The values run from 1 for lingpai
    /// to 6 for shangyuan.
    /// </summary>
    const int m_nJunLing = 1;
    const int m_nTongBi = 2;
    const int m_nLiangShi = 3;
    const int m_nBaiXing = 4;
    const int m_nShiBing = 5;
    const int m_nShangBing = 6;

    /// <summary>
    /// Kind of the most recent request. A reply is labeled with whatever this holds when it
    /// arrives. If two buttons are clicked before a reply, the reply is paired with the later
    /// click.
    /// </summary>
    int m_nKindID;
    protected override string sprites()
    {
        return @"
		baixing,		baixing,		Button;
		liangcao,		liangcao,		Button;
		shangyuan,		shangyuan,		Button;
		shibing,		shibing,		Button;
		yinliang,		yinliang,		Button;
		lingpai,		lingpai,		Button;
		";
    }

    protected override string resources()
    {
        return @"
		UIForMainRecource,	UIPrefabs/UIForMainRecource,	Group,
		";
    }

	#region 初始化
    public override void Initialize()
    {
        base.Initialize();
        InitButton();
    }

    void InitButton()
    {
        // Handlers are linked by method name string, so each string must match one of the On
        // methods below.
        GetSprite<UIButton>("baixing").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("baixing").methodToInvoke = "OnBaiXing";

        GetSprite<UIButton>("liangcao").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("liangcao").methodToInvoke = "OnLiangCao";

        GetSprite<UIButton>("shangyuan").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shangyuan").methodToInvoke = "OnShangYuan";
        
        GetSprite<UIButton>("shibing").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shibing").methodToInvoke = "OnShiBing";
        
        GetSprite<UIButton>("yinliang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("yinliang").methodToInvoke = "OnYinLiang";
        
        GetSprite<UIButton>("lingpai").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("lingpai").methodToInvoke = "OnLingPai";

    }
	#endregion

    void OnLingPai()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        m_nKindID = m_nJunLing;
        gamelogic.SendMsg(new NetMainRecource.Main(this, m_nJunLing));
    }

    void OnYinLiang()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        m_nKindID = m_nTongBi;
        gamelogic.SendMsg(new NetMainRecource.Main(this, m_nTongBi));
    }

    void OnLiangCao()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        m_nKindID = m_nLiangShi;
        gamelogic.SendMsg(new NetMainRecource.Main(this, m_nLiangShi));
    }

    void OnBaiXing()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        m_nKindID = m_nBaiXing;
        gamelogic.SendMsg(new NetMainRecource.Main(this, m_nBaiXing));
    }

    void OnShiBing()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        m_nKindID = m_nShiBing;
        gamelogic.SendMsg(new NetMainRecource.Main(this, m_nShiBing));
    }

    void OnShangYuan()
    {
        //加载伤员Main
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // With zero injured, a yellow message is shown and no request is sent. m_nKindID keeps its
        // previous value.
        if (GamePlayer.Instance.users.injured_num == 0)
        {
            GMLog.CreatGMLog("太Cool了，你已经没有伤兵了！", CLUILabel.Enum_NormalColor.Huang);
        }
        else
        {
            m_nKindID = m_nShangBing;
            gamelogic.SendMsg(new NetMainRecource.Main(this, m_nShangBing));
        }
    }

    //Main封包
    public void RecvNetMainRecource_MainRecource(NetMainRecource.Main netAnalysis)
    {
        // Only flag 1 opens the resource group. Other flags leave the screen unchanged.
        if (netAnalysis.flag == 1)
        {
            Load("UIForMainRecource");
            GetSprite<UIForMainGroup>("UIForMainRecource").Initialize();
            GetSprite<UIForMainGroup>("UIForMainRecource").SetInfo(netAnalysis, m_nKindID);
        }
    }
}
