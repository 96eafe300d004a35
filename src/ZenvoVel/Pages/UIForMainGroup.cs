/*
 * Confirmation dialog for buying one of six resource kinds with gold. SetInfo stores the server's
 * offer and the kind number (1 to 6), then builds two marked-up strings in the text,colour#…
 * format that LabelGroupForDIYText reads, plus a plain usage-count line. OnQueDing checks gold and
 * the daily count locally and, if both pass, sends a Sure request carrying this dialog and the
 * kind. RecvNetMainRecource_SureRecource applies the server's new totals to GamePlayer, refreshes
 * the main screen's labels and destroys the dialog. SetInfo must run before OnQueDing, because
 * OnQueDing reads the stored offer.
 */
using System;
using UnityEngine;

public class UIForMainGroup : CLUIGroup
{
    /// <summary>
    /// The kind set by SetInfo. It selects both the prompt wording and the player field that the
    /// reply updates.
    /// </summary>
    public int m_nKind;
    /// <summary>
    /// The server's offer, kept so OnQueDing can compare Count with MaxCount.
    /// </summary>
    NetMainRecource.Main m_NetAnalysis;
    protected override string sprites()
    {
        return @"
		guanbi,							guanbi,							Button,
		queding,						queding,						Button,
		quxiao,							quxiao,							Button,
		Label_neirong,					Label_neirong,					Label,
		Label_shiyong_cishu,			Label_shiyong_cishu,			Label,
		Label_neirong_1,				Label_neirong_1,				Label,
		";
    }
    protected override string resources()
    {
        return @"
		";
    }
    public override void Initialize()
    {
        gameObject.transform.localScale = Vector3.one;
        base.Initialize();
        // Moves the dialog to the x and y of the object tagged UIParent while keeping its own z.
        // That tag must exist when Initialize runs.
        transform.position = new Vector3(GameObject.FindWithTag("UIParent").transform.position.x, GameObject.FindWithTag("UIParent").transform.position.y, transform.position.z);
        InitButton();
    }
    void InitButton()
    {
        this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        this.GetSprite<UIButton>("quxiao").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("quxiao").methodToInvoke = "OnQuXiao";

        this.GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("queding").methodToInvoke = "OnQueDing";
    }
    void OnGuanBi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // Close and cancel both just destroy the dialog without sending anything.
        Destroy(gameObject);
    }

    void OnQuXiao()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Destroy(gameObject);
    }
    public void SetInfo(NetMainRecource.Main netAnalysisi,int nKind)
    {
        string szStr = string.Empty;
        m_nKind = nKind;
        m_NetAnalysis = netAnalysisi;
        // Each kind yields three segments: an opening word in colour 6, the offer amount in colour
        // 7 and the resource word in colour 6. With BuyNum 50 the middle segment is "50,7". A kind
        // outside 1 to 6 leaves szStr empty, which only clears the label row.
        switch (nKind)
        {
            case 1:
                szStr = "增加,6#" + netAnalysisi.BuyNum.ToString() + ",7#军令?,6#";
                break;
            case 2:
                szStr = "增加,6#" + netAnalysisi.BuyNum.ToString() + ",7#铜币?,6#";
                break;
            case 3:
                szStr = "增加,6#" + netAnalysisi.BuyNum.ToString() + ",7#粮食?,6#";
                break;
            case 4:
                szStr = "增加,6#" + netAnalysisi.BuyNum.ToString() + ",7#人口?,6#";
                break;
            case 5:
                szStr = "增加,6#" + netAnalysisi.BuyNum.ToString() + ",7#士兵?,6#";
                break;
            case 6:
                szStr = "减少,6#" + netAnalysisi.BuyNum.ToString() + ",7#伤员?,6#";
                break;
        }
        this.GetSprite<CLUILabel>("Label_neirong_1").GetComponent<LabelGroupForDIYText>().ShowTextString(szStr, 40);
        // The gold cost is drawn in colour 2 between two colour-6 segments. The last segment needs
        // no trailing '#' to be split off.
        string szStr2 = "您是否愿意花费,6#" + netAnalysisi.needGold + ",2#元宝来,6";
        this.GetSprite<CLUILabel>("Label_neirong").GetComponent<LabelGroupForDIYText>().ShowTextString(szStr2, 40);
        
        // Plain text rather than markup: the daily maximum, then the used count over the maximum.
        // Count 2 with MaxCount 5 ends the line with "2/5".
        this.GetSprite<CLUILabel>("Label_shiyong_cishu").Text = "每天最多" + netAnalysisi.MaxCount.ToString() + "次     "
            + netAnalysisi.Count.ToString() + "/" + netAnalysisi.MaxCount.ToString();
    }

    void OnQueDing()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // The local gold check uses the fixed threshold 10. Below it, the dialog shows a message
        // and closes without sending a request.
        if (GamePlayer.Instance.users.gold_num < 10)
        {
            GMLog.CreatGMLog("Sorry,您的元宝不足！！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            Destroy(gameObject);
        }
        else if (m_NetAnalysis.Count == m_NetAnalysis.MaxCount)
        {
            // Only an exact match of Count and MaxCount blocks the purchase here; otherwise the
            // request goes out.
            GMLog.CreatGMLog("你今天的次数已用光,请等到明天吧！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            Destroy(gameObject);
        }
        else
        {
            // The dialog stays open until the reply arrives, and the reply handler closes it only
            // on flag 1.
            gamelogic.SendMsg(new NetMainRecource.Sure(this, m_nKind));
        }
    }
    public void RecvNetMainRecource_SureRecource(NetMainRecource.Sure netAnalysis)
    {
        // Any flag other than 1 leaves the dialog open and the player data unchanged.
        if (netAnalysis.flag == 1)
        {

            // Each case writes the server's curNum to the matching field and curGold to gold_num,
            // shows buyNum in a message, refreshes the main screen and destroys the dialog.
            switch (m_nKind)
            {
                case 1:
                    GMLog.CreatGMLog("您已购买,军令增加了：" + netAnalysis.buyNum.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    GamePlayer.Instance.users.order_num = netAnalysis.curNum;
                    GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
                    // Kind 1 can be bought from two screens. If the UIMain-tagged object's
                    // CLUIBase is exactly UIMainForMyCountry, its labels are refreshed; otherwise
                    // the object is treated as UIMainForChuZheng and only its Label_junling text
                    // is set. The other kinds expect UIMainForMyCountry.
                    if (GameObject.FindWithTag("UIMain").GetComponent<CLUIBase>().GetType().Equals(typeof(UIMainForMyCountry)))
                    {
                        GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
                    }
                    else
                    {
                        GameObject.FindWithTag("UIMain").GetComponent<UIMainForChuZheng>().GetSprite<SpriteText>("Label_junling").Text = netAnalysis.curNum.ToString();
                    }
                    Destroy(gameObject);
                    break;
                case 2:
                    GMLog.CreatGMLog("您已购买,铜币增加了：" + netAnalysis.buyNum.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    GamePlayer.Instance.users.coin_num = netAnalysis.curNum;
                    GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
                    GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
                    Destroy(gameObject);
                    break;
                case 3:
                    GMLog.CreatGMLog("您已购买,粮食增加了：" + netAnalysis.buyNum.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    GamePlayer.Instance.users.food_num = netAnalysis.curNum;
                    GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
                    GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
                    Destroy(gameObject);
                    break;
                case 4:
                    GMLog.CreatGMLog("您已购买,人口增加了：" + netAnalysis.buyNum.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    GamePlayer.Instance.users.pop_num = netAnalysis.curNum;
                    GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
                    GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
                    Destroy(gameObject);
                    break;
                case 5:
                    GMLog.CreatGMLog("您已购买,士兵增加了：" + netAnalysis.buyNum.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    GamePlayer.Instance.users.sol_num = netAnalysis.curNum;
                    GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
                    GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
                    Destroy(gameObject);
                    break;
                case 6:
                    GMLog.CreatGMLog("您已购买,伤病减少了：" + netAnalysis.buyNum.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
                    GamePlayer.Instance.users.injured_num = netAnalysis.curNum;
                    // Kind 6 also adds buyNum to sol_num locally, while the reply's curNum
                    // replaces only injured_num.
                    GamePlayer.Instance.users.sol_num += netAnalysis.buyNum;
                    GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
                    GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
                    Destroy(gameObject);
                    break;
            }

           
        }
    }


}
