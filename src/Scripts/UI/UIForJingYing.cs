/*
 * Shows one elite stage from the GetJingYing record in info. Initialize fills in the level,
 * experience, remaining attempts, the first drop item and up to groupNum lineup slots, then binds
 * the buttons to handler methods by name. The panel registers itself with GamePlayer, so
 * DianJiangTaiChanged can redraw the lineup slots from the player's current general list. Buying
 * an extra attempt takes two round trips: OnAskZengJia sends a request; its reply opens a confirm
 * panel whose button calls OnZengJia; the second reply updates the attempt count and gold, then
 * destroys that confirm panel.
 */
using UnityEngine;
using ChuZheng;

public class UIForJingYing : CLUIPanel1 ,IDianJiangTaiChangedListener
{
    /// <summary>
    /// Must be assigned before Initialize, because InitLabel and InitButton read it without a null
    /// check.
    /// </summary>
    public GetJingYing info;

    /// <summary>
    /// Each entry gives a name, a child path and a control kind. Names built at run time, such as
    /// "touxiang" + n and "Label_zhenfa" + n, must match an entry here, which gives five lineup
    /// slots.
    /// </summary>
    protected override string sprites()
    {
        return @"
		guanbi,	guanbi,	Button;
		juntuan,	juntuan,	Button;
		zengjia,    zengjia,    Button;
		touxiang1,	touxiang1,	Button;
		touxiang2,	touxiang2,	Button;
		touxiang3,	touxiang3,	Button;
		touxiang4,	touxiang4,	Button;
		touxiang5,	touxiang5,	Button;
		tubiao,	tubiao,	Button;
		chuzheng,	chuzheng,	Button;
		Label_dengji,	Label_dengji,	Label;
		Label_dengji_val,	Label_dengji_val,	Label;
		Label_cishu,	Label_cishu,	Label;
		Label_diaoluo,	Label_diaoluo,	Label;
		Label_diaoluo1,	Label_diaoluo1,	Label;
		Label_diaoluo2,	Label_diaoluo2,	Label;
		Label_jingyan,	Label_jingyan,	Label;
		Label_jingyan_val,	Label_jingyan_val,	Label;
		Label_juntuan,	Label_juntuan,	Label;
		Label_mingzi,	Label_mingzi,	Label;
		Label_nandu,	Label_nandu,	Label;
		Label_zhenfa1,	Label_zhenfa1,	Label;
		Label_zhenfa2,	Label_zhenfa2,	Label;
		Label_zhenfa3,	Label_zhenfa3,	Label;
		Label_zhenfa4,	Label_zhenfa4,	Label;
		Label_zhenfa5,	Label_zhenfa5,	Label;
		Label_wujiang,	Label_wujiang,	Label;
		";
    }

    /// <summary>
    /// UIForConfirm is loaded by the attempt-purchase reply and UIForDianJiangTai by OnJunTuan.
    /// </summary>
    protected override string resources()
    {
        return @"
		UIForWuJiang,	UIPrefabs/UIForWuJiang,	Panel;
		UIForConfirm,	UIPrefabs/UIForConfirm,		Panel;
		UIForDianJiangTai,	UIPrefabs/UIForDianJiangTai,	Panel;
		";
    }

	public override void Initialize()
	{
		base.Initialize ();
		InitLabel ();
		InitButton ();
        // This is a plain assignment, so it replaces any listener that another panel registered
        // before.
        GamePlayer.Instance.DianJiangTaiChangeListener = this;
	}

    /// <summary>
    /// Fills slot i+1 for each general in the list, so the list is expected to hold at most five
    /// entries. Every label gets the colour that InitButton gives to 步兵阵, whatever the lineup is.
    /// </summary>
    public void DianJiangTaiChanged()
    {
        Data_General[] MyCurGeneralList = GamePlayer.Instance.DianJiangTaiGeneralList;
        for(int i = 0; i < MyCurGeneralList.Length; i++)
        {
            GetSprite<SpriteText>("Label_zhenfa" + (i + 1)).Text = MyCurGeneralList[i].lineupName;
            GUIUtils.SetButtonTexture(GetSprite<UIButton>("touxiang" + (i + 1)), MyCurGeneralList[i].head);
            GetSprite<SpriteText>("Label_zhenfa" + (i + 1)).Color = new Color(0.8784314f, 0.75686276f, 0.54901963f, 1);
            // Setting the scale to one displays the slot at full size. Slots this loop doesn't
            // reach keep their current scale.
            GetSprite<UIButton>("touxiang" + (i + 1)).transform.localScale = Vector3.one;
            GetSprite<SpriteText>("Label_zhenfa" + (i + 1)).transform.localScale = Vector3.one;
        }
    }

    void InitLabel()
    {
        GetSprite<SpriteText>("Label_dengji_val").Text = info.level.ToString();
        GetSprite<SpriteText>("Label_jingyan_val").Text = info.exp.ToString();
        GetSprite<SpriteText>("Label_mingzi").Text = info.title;
        GetSprite<SpriteText>("Label_wujiang").Text = info.name;
        // For example, heroLeft 3 gives "剩余3次".
        GetSprite<SpriteText>("Label_cishu").Text = "剩余" + info.heroLeft + "次";
        // Only the first drop is shown. An empty item array makes this index throw.
        GetSprite<SpriteText>("Label_diaoluo").Text = info.item[0].name + "*" + info.item[0].count;
        // Qualities 2 to 6 each pick a colour. Any other value leaves the label's current colour
        // unchanged.
        switch (info.item[0].quality)
        {
            case 2:
                GetSprite<CLUILabel>("Label_diaoluo").NormalColor = CLUILabel.Enum_NormalColor.Green;
                break;
            case 3:
                GetSprite<CLUILabel>("Label_diaoluo").NormalColor = CLUILabel.Enum_NormalColor.Lan;
                break;
            case 4:
                GetSprite<CLUILabel>("Label_diaoluo").NormalColor = CLUILabel.Enum_NormalColor.Zi;
                break;
            case 5:
                GetSprite<CLUILabel>("Label_diaoluo").NormalColor = CLUILabel.Enum_NormalColor.Cheng;
                break;
            case 6:
                GetSprite<CLUILabel>("Label_diaoluo").NormalColor = CLUILabel.Enum_NormalColor.Hong;
                break;
        }
    }

	void InitButton()
	{
		// The handler is stored as a method-name string, so renaming OnGuanBi or any other handler
		// means changing its string here as well.
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
        GetSprite<UIButton>("chuzheng").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("chuzheng").methodToInvoke = "OnChuZheng";
        GetSprite<UIButton>("zengjia").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("zengjia").methodToInvoke = "OnAskZengJia";
        GetSprite<UIButton>("juntuan").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("juntuan").methodToInvoke = "OnJunTuan";
        GUIUtils.SetButtonTexture(GetSprite<UIButton>("tubiao"), info.pic);
		// groupNum bounds the loop and must not exceed groupList's length or the five declared
		// slots. Entries with a null lineup leave their slot untouched.
		for (int i = 0; i < info.groupNum; i ++) {
			if(info.groupList[i].lineup != null)
			{
				GetSprite<SpriteText>("Label_zhenfa" + (i + 1)).Text = info.groupList[i].lineup;
				GUIUtils.SetButtonTexture (GetSprite<UIButton>("touxiang"+(i+1)), info.groupList[i].pic);
				// The three known lineup names get their own colours. Any other name gets the
				// fallback colour.
				switch (info.groupList[i].lineup) {
				case "步兵阵":
					GetSprite<SpriteText>("Label_zhenfa" + (i + 1)).Color = new Color(0.8784314f, 0.75686276f, 0.54901963f, 1);
					break;
				case "弓兵阵":
					GetSprite<SpriteText>("Label_zhenfa" + (i + 1)).Color = new Color(1, 0.68235296f, 0, 1f);
					break;
				case "骑兵阵":
					GetSprite<SpriteText>("Label_zhenfa" + (i + 1)).Color = new Color(0.972549f, 0.011764706f, 0.08627451f, 1);
					break;
				default:
					GetSprite<SpriteText>("Label_zhenfa" + (i + 1)).Color = new Color(0.05882353f, 0.67058825f, 0.9882353f, 1);
					break;
				}
                GetSprite<UIButton>("touxiang" + (i + 1)).transform.localScale = Vector3.one;
                GetSprite<SpriteText>("Label_zhenfa" + (i + 1)).transform.localScale = Vector3.one;
            }
		}
	}

    public void OnGuanBi()
    {
        GameObject.Destroy(this.gameObject);
    }

    public void OnChuZheng()
    {
        EncounterContral.StartHeroBattle();
    }

    public  void OnAskZengJia()
    {
        (gamelogic as MainForMyCountry).SendMsg(new AskZengJia(this));
    }

    public void RecvChuZheng_AskZengJia(AskZengJia netAnalysis)
    {
        // A flag of 1 opens the confirmation. Any other value shows the server's reason as a log
        // message, and no confirm panel is created.
        if (netAnalysis.flag == 1)
        {
            // The confirm panel has to be loaded and initialized before its queding button can be
            // rebound to OnZengJia.
            Load<UIForConfirm>("UIForConfirm");
            GetSprite<UIForConfirm>("UIForConfirm").Initialize();
            GetSprite<UIForConfirm>("UIForConfirm").GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
            GetSprite<UIForConfirm>("UIForConfirm").GetSprite<UIButton>("queding").methodToInvoke = "OnZengJia";

            // needGold is inserted between the ",6#" and ",2#" markers, which LabelGroupForDIYText
            // interprets. For needGold 50, the cost sits between those two markers.
            GetSprite<UIForConfirm>("UIForConfirm").GetSprite<SpriteText>("Label_neirong").GetComponent<LabelGroupForDIYText>()
                .ShowTextString("您确定要花费,6#" + netAnalysis.needGold.ToString() + ",2#元宝购买一次挑战次数吗？,6", 32f);
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    public void OnZengJia()
    {
        (gamelogic as MainForMyCountry).SendMsg(new ZengJia(this, info.instID));
    }

    /// <summary>
    /// On success, the attempt label is rebuilt from heroTimes, the player's gold is set from
    /// curGold, and the main UI's labels are refreshed to show the new gold.
    /// </summary>
    public void RecvChuZheng_ZengJia(ZengJia netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GetSprite<SpriteText>("Label_cishu").Text = "剩余" + netAnalysis.heroTimes + "次";
            GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
        // The confirm panel is destroyed on both success and failure. This assumes it was loaded
        // by the earlier flag-1 reply.
        GameObject.Destroy(GetSprite<UIForConfirm>("UIForConfirm").gameObject);
    }

    public void OnJunTuan()
    {
        // The lineup panel is given this panel as its parent through SetParent once it is
        // initialized.
        Load("UIForDianJiangTai");
        GetSprite<UIForDianJiangTai>("UIForDianJiangTai").Initialize();
        GetSprite<UIForDianJiangTai>("UIForDianJiangTai").SetParent(this);
    }
}
