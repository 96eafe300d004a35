/*
 * A group that lists items across pages and drives two training rows, xunlian4Item and
 * xunlian8Item, for the selected card. SetXuanZhongWuJiang stores that card in curWuJiangKa and
 * sets each row's layout from its tringInfo.stauts. The button handlers send Tring, Harvest or
 * Promptting_1 messages built from the card's id or index. The matching Recv handlers write the
 * reply back into the card, GamePlayer coins or gold and the used-slot count, then call
 * SetXuanZhongWuJiang again to redraw the rows. Every such handler dereferences curWuJiangKa, so a
 * card must be selected first.
 */
using UnityEngine;
using System.Collections.Generic;

public class XunLianGroupForJiaoChang : CLUIGroup
{

    #region 成员变量
    /// <summary>
    /// Null until SetXuanZhongWuJiang runs. It is the only place this field is assigned.
    /// </summary>
    private WuJiangKaForJiaoChang curWuJiangKa;
    /// <summary>
    /// useCount and totalCount are set only through SetXunLianWeiLabel. The train and harvest
    /// handlers move useCount by one locally instead of requesting fresh counts.
    /// </summary>
    private int useCount;
    private int totalCount;

    /// <summary>
    /// Page numbers start at 1: a list reply resets to page 1, and m_nFinalPage comes from that
    /// reply's page count.
    /// </summary>
    private int m_nCurPage;       //当前页
    private int m_nFinalPage;     //最后一页页码
    #endregion

    /// <summary>
    /// Several keys map to nested paths, so the same child name under each row gets its own key;
    /// coin4 is xunlian4Item/xunlian/label_coin, and coin8 is the same path under xunlian8Item.
    /// </summary>
    protected override string sprites()
    {
        return @"
		List,						List,								List;
		guanbi,						guanbi,								Button;
		zengjia,					zengjia,							Button;
		XuanZhong,					XuanZhong,							Group;
		label_weizhishuliang,		label_weizhishuliang,				Label;

		xunlian4Item,				xunlian4Item,						Item;
		xunlian4,					xunlian4Item/xunlian,				Button;
		coin4,						xunlian4Item/xunlian/label_coin,	Label;
		exp4,						xunlian4Item/xunlian/label_exp,		Label;
		shouhuo4,					xunlian4Item/shouhuo,				Button;
		jiasu4,						xunlian4Item/daojishi,				Button;
		shijian4,					xunlian4Item/daojishi/label_time,	Label;

		xunlian8Item,				xunlian8Item,						Item;
		xunlian8,					xunlian8Item/xunlian,				Button;
		coin8,						xunlian8Item/xunlian/label_coin,	Label;
		exp8,						xunlian8Item/xunlian/label_exp,		Label;
		shouhuo8,					xunlian8Item/shouhuo,				Button;
		jiasu8,						xunlian8Item/daojishi,				Button;
		shijian8,					xunlian8Item/daojishi/label_time,	Label;
		Btn_JiantouLeft,			Btn_JiantouLeft,					Button;
		Btn_JiantouRight,			Btn_JiantouRight,					Button;
		Label_PageLeft,				Label_PageLeft,						Label;
		Label_PageRight,			Label_PageRight,					Label;
		";
    }

    /// <summary>
    /// Loaded on demand by RecvNetGround_OnJiaSu, not during Initialize.
    /// </summary>
    protected override string resources()
    {
        return @"
		Ground_ErjitishiGroup,		UIPrefabs/UIForJiaoChang/Ground_ErjitishiGroup,		Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        InitItem();
        InitList();
    }

    #region Init
    /// <summary>
    /// SetParent is called before Initialize, for the list here and for both rows in InitItem.
    /// </summary>
    void InitList()
    {
        GetSprite<CLUIList>("List").SetParent(this);
        GetSprite<CLUIList>("List").Initialize();
    }

    void InitItem()
    {
        GetSprite<CLUIItem>("xunlian4Item").SetParent(this);
        GetSprite<CLUIItem>("xunlian4Item").Initialize();

        GetSprite<CLUIItem>("xunlian8Item").SetParent(this);
        GetSprite<CLUIItem>("xunlian8Item").Initialize();
    }

    void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        GetSprite<UIButton>("zengjia").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("zengjia").methodToInvoke = "OnZengJia";

        GetSprite<UIButton>("xunlian4").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("xunlian4").methodToInvoke = "OnXunLian4";

        GetSprite<UIButton>("shouhuo4").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shouhuo4").methodToInvoke = "OnShouHuo";

        GetSprite<UIButton>("jiasu4").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jiasu4").methodToInvoke = "OnJiaSu";

        GetSprite<UIButton>("xunlian8").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("xunlian8").methodToInvoke = "OnXunLian8";

        GetSprite<UIButton>("shouhuo8").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shouhuo8").methodToInvoke = "OnShouHuo";

        GetSprite<UIButton>("jiasu8").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jiasu8").methodToInvoke = "OnJiaSu";

        GetSprite<UIButton>("Btn_JiantouLeft").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_JiantouLeft").methodToInvoke = "OnBtn_JiantouLeft";

        GetSprite<UIButton>("Btn_JiantouRight").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_JiantouRight").methodToInvoke = "OnBtn_JiantouRight";
    }
    #endregion

    /// <summary>
    /// Writes the count to two labels with different prefixes: one in the parent's NormalGroup,
    /// which uiParent must provide, and one in this group.
    /// </summary>
    public void SetXunLianWeiLabel(int _useCount, int _totalCount)
    {
        useCount = _useCount;
        totalCount = _totalCount;
        uiParent.GetSprite<CLUIBase>("NormalGroup").GetSprite<SpriteText>("label_weizhishuliang").Text = "当前训练位置：" + useCount.ToString() + "/" + totalCount.ToString();
        GetSprite<SpriteText>("label_weizhishuliang").Text = "训练位：" + useCount.ToString() + "/" + totalCount.ToString();
    }

    //请求获取列表信息
    public void SendXunLianMsg()
    {
        ((MainForMyCountry)gamelogic).SendMsg(new NetGround.RaiseTraining(this));
    }
    /// <summary>
    /// On flag 1, writes the coin cost and exp gain for both rows, calls the parent's ShowSprite
    /// for XunLianGroup, refills the list, records the final page and resets to page 1. Any other
    /// flag does nothing.
    /// </summary>
    public void RecvNetGround_RaiseTraining(NetGround.RaiseTraining netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GetSprite<SpriteText>("coin4").Text = netAnalysis.coin4.ToString();
            GetSprite<SpriteText>("exp4").Text = "经验+" + netAnalysis.exp4.ToString();
            GetSprite<SpriteText>("coin8").Text = netAnalysis.coin8.ToString();
            GetSprite<SpriteText>("exp8").Text = "经验+" + netAnalysis.exp8.ToString();
            ((ItemForJiaoChang)uiParent).ShowSprite("XunLianGroup", false);
            GetSprite<ListForJiaoChang>("List").ClearList();
            GetSprite<ListForJiaoChang>("List").SetList(netAnalysis);
            GetSprite<SpriteText>("Label_PageRight").Text = "/" + (netAnalysis.page).ToString();
            m_nFinalPage = netAnalysis.page;
            SetPage(1);
        }
        else
        {

        }
    }
    /// <summary>
    /// Status 0 shows the xunlian layout in both rows. Status 4 starts a countdown in xunlian4Item,
    /// and status 8 starts one in xunlian8Item, while the other row shows xunlian. Any other value
    /// leaves both rows unchanged. cd_time is handed to SetRemainTime, which treats it as an
    /// absolute realtimeSinceStartup deadline.
    /// </summary>
    public void SetXuanZhongWuJiang(WuJiangKaForJiaoChang wujiangka)
    {
        curWuJiangKa = wujiangka;
        GetSprite<XuanZhongGroupForJiaoChang>("XuanZhong").SetXuanZhongTarget(wujiangka.transform);
        switch (wujiangka.tringInfo.stauts)
        {
            case 0:
                GetSprite<XunLianItemForJiaoChang>("xunlian4Item").ShowSprite("xunlian", true);
                GetSprite<XunLianItemForJiaoChang>("xunlian8Item").ShowSprite("xunlian", true);
                break;
            case 4:
                GetSprite<XunLianItemForJiaoChang>("xunlian4Item").SetRemainTime(wujiangka.tringInfo.cd_time);
                GetSprite<XunLianItemForJiaoChang>("xunlian8Item").ShowSprite("xunlian", true);
                break;
            case 8:
                GetSprite<XunLianItemForJiaoChang>("xunlian4Item").ShowSprite("xunlian", true);
                GetSprite<XunLianItemForJiaoChang>("xunlian8Item").SetRemainTime(wujiangka.tringInfo.cd_time);
                break;
        }
    }

    /// <summary>
    /// On success, the card takes the returned index, cd_time and status, and useCount goes up by
    /// one. Failures are told apart by exact reason strings, and a reason matching none of them
    /// shows nothing.
    /// </summary>
    public void RecvNetGround_XunLian(NetGround.Tring netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.coin_num = netAnalysis.curcoin;
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            SetXunLianWeiLabel(useCount + 1, totalCount);
            curWuJiangKa.tringInfo.index = netAnalysis.index;
            curWuJiangKa.tringInfo.cd_time = netAnalysis.cd_time;
            curWuJiangKa.tringInfo.stauts = netAnalysis.status;
            curWuJiangKa.SetTringInfo(curWuJiangKa.tringInfo);
            SetXuanZhongWuJiang(curWuJiangKa);
            GetSprite<ListForJiaoChang>("List").UpdateCamera();
        }
        else if (netAnalysis.reason.Equals("1"))
        {
            GMLog.CreatGMLog("您当前的铜币数不足。", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
        else if (netAnalysis.reason.Equals("该武将正在训练"))
        {
            GMLog.CreatGMLog("该武将正在训练。", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
        else if (netAnalysis.reason.Equals("2"))
        {
            // Reason "2" opens NormalGroup's OnZengJia, but only below the 10-slot cap that
            // OnZengJia in this class also enforces.
            if (totalCount < 10)
            {
                uiParent.GetSprite<NormalGroupForJiaoChang>("NormalGroup").OnZengJia();
            }
        }
        else if (netAnalysis.reason.Equals("武将等级不可超过主公等级"))
        {
            GMLog.CreatGMLog("武将等级不可超过主公等级。", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
        else if (netAnalysis.reason.Equals("武将等级已达到上限"))
        {
            GMLog.CreatGMLog("武将等级已达到上限。", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    /// <summary>
    /// Setting cd_time to 0 while stauts is still 4 or 8 makes SetXuanZhongWuJiang call
    /// SetRemainTime(0). The row's next Update then finds the time already passed and switches to
    /// shouhuo. Every failed reply shows the same gold message.
    /// </summary>
    public void RecvNetGround_SpeedUp(NetGround.SpeedUpGenel netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            curWuJiangKa.tringInfo.cd_time = 0;
            curWuJiangKa.SetTringInfo(curWuJiangKa.tringInfo);
            SetXuanZhongWuJiang(curWuJiangKa);
            GameObject.Find("3DLabelForMyCountry/3DLabelCamera/JiaochangIcon").transform.localScale = Vector3.one;
            GetSprite<ListForJiaoChang>("List").UpdateCamera();
        }
        else
        {
            GMLog.CreatGMLog("您当前的元宝数不足。", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    /// <summary>
    /// stauts 0 puts both rows back to the xunlian layout, and the card's dengji label takes the
    /// level from the reply.
    /// </summary>
    public void RecvNetGround_Harvest(NetGround.Harvest netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            SetXunLianWeiLabel(useCount - 1, totalCount);
            curWuJiangKa.tringInfo.stauts = 0;
            curWuJiangKa.SetTringInfo(curWuJiangKa.tringInfo);
            SetXuanZhongWuJiang(curWuJiangKa);
            curWuJiangKa.GetSprite<SpriteText>("dengji").Text = netAnalysis.curLevel.ToString();
            GetSprite<ListForJiaoChang>("List").UpdateCamera();
            GameObject.Find("3DLabelForMyCountry/3DLabelCamera/JiaochangIcon").transform.localScale = Vector3.zero;
        }
        else
        {
        }
    }

    #region  //按钮响应函数
    /// <summary>
    /// Unlike the panel's close handler, this one only asks the parent to show NormalGroup; this
    /// group's state is kept.
    /// </summary>
    void OnGuanBi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        ((ItemForJiaoChang)uiParent).ShowSprite("NormalGroup", true);
    }

    /// <summary>
    /// The second argument is 1 here and 2 in OnXunLian8. Training uses the card's id, while
    /// harvest and speed-up use the index that RecvNetGround_XunLian stored from its reply.
    /// </summary>
    void OnXunLian4()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        gamelogic.SendMsg(new NetGround.Tring(this, curWuJiangKa.tringInfo.id, 1));
    }

    void OnXunLian8()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        gamelogic.SendMsg(new NetGround.Tring(this, curWuJiangKa.tringInfo.id, 2));
    }

    void OnShouHuo()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        gamelogic.SendMsg(new NetGround.Harvest(this, curWuJiangKa.tringInfo.index));
    }

    /// <summary>
    /// Only a prompt is requested here. RecvNetGround_OnJiaSu shows the cost, and
    /// QuerenJiasuxunlianshengji sends the actual SpeedUpGenel request.
    /// </summary>
    void OnJiaSu()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        gamelogic.SendMsg(new NetGround.Promptting_1(this, curWuJiangKa.tringInfo.index));
    }
    #region 训练
    /// <summary>
    /// The message string, with its embedded comma-and-# segments, is passed unchanged to
    /// LabelGroupForDIYText.ShowTextString at size 36. SetCase(2) is set on the dialog after the
    /// text.
    /// </summary>
    public void RecvNetGround_OnJiaSu(NetGround.Promptting_1 netAnalysis)
    {
        this.Load("Ground_ErjitishiGroup");
        this.GetSprite<UIForGround_ErjitishiGroup>("Ground_ErjitishiGroup").Initialize();
        string str = "您是否确定花费,6#" + netAnalysis.needgold.ToString() + ",2#元宝加速升级训练？,6";
        this.GetSprite<UIForGround_ErjitishiGroup>("Ground_ErjitishiGroup").GetSprite<CLUILabel>("tishixinxi_Label").GetComponent<LabelGroupForDIYText>().ShowTextString(str, 36f);
        this.GetSprite<UIForGround_ErjitishiGroup>("Ground_ErjitishiGroup").SetCase(2);//加速训练
    }
    public void QuerenJiasuxunlianshengji()
    {
        gamelogic.SendMsg(new NetGround.SpeedUpGenel(this, curWuJiangKa.tringInfo.index));
    }
    #endregion

    /// <summary>
    /// 10 is the slot cap, the same one RecvNetGround_XunLian checks before calling OnZengJia.
    /// </summary>
    void OnZengJia()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        if (totalCount >= 10)
        {
            GMLog.CreatGMLog("训练位已达上限，无法继续增加。", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
        else
        {
            uiParent.GetSprite<NormalGroupForJiaoChang>("NormalGroup").OnZengJia();
        }

    }

    /// <summary>
    /// No bounds check is made here: the page count is changed first, then the list, then SetPage.
    /// Going past either end is prevented only by SetPage hiding the arrow at page 1 and at the
    /// final page.
    /// </summary>
    void OnBtn_JiantouLeft()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        m_nCurPage--;
        GetSprite<ListForJiaoChang>("List").ToLastPage();
        SetPage(m_nCurPage);
    }
    void OnBtn_JiantouRight()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        m_nCurPage++;
        GetSprite<ListForJiaoChang>("List").ToNextPage();
        SetPage(m_nCurPage);
    }
    #endregion
    /// <summary>
    /// 设置翻页按钮
    /// </summary>
    public void SetPage(int nCurPage)
    {
        // With a final page of 3, page 1 hides only the left arrow, page 2 shows both and page 3
        // hides only the right arrow. With a single page, both arrows are hidden.
        m_nCurPage = nCurPage;
        GetSprite<SpriteText>("Label_PageLeft").Text = m_nCurPage.ToString();
        if (m_nCurPage == 1 || m_nCurPage == m_nFinalPage)
        {
            if (m_nCurPage == 1)
            {
                GetSprite<UIButton>("Btn_JiantouLeft").transform.localScale = Vector3.zero;
            }
            else
            {
                GetSprite<UIButton>("Btn_JiantouLeft").transform.localScale = Vector3.one;

            }

            if (m_nCurPage == m_nFinalPage)
            {
                GetSprite<UIButton>("Btn_JiantouRight").transform.localScale = Vector3.zero;
            }
            else
            {
                GetSprite<UIButton>("Btn_JiantouRight").transform.localScale = Vector3.one;
            }
        }
        else
        {
            GetSprite<UIButton>("Btn_JiantouLeft").transform.localScale = Vector3.one;
            GetSprite<UIButton>("Btn_JiantouRight").transform.localScale = Vector3.one;
        }
    }


}
