/*
 * Official-rank panel that declares its widgets and one sub-panel as text tables, binds its
 * buttons to handler names, and asks the server for the player's rank as soon as it is
 * initialized. The Look reply and the Promotion reply fill the same labels, choosing between a
 * top-rank layout and a next-rank layout with a merit counter. A successful promotion also writes
 * the new rank name into the parent player-info panel, the cached player data and the main screen
 * label. The career-path button loads UIForJinshengzhilu on demand and initializes it.
 */
using UnityEngine;
using System.Collections;

public class UIForGuanzhi : CLUIPanel1 {
    /// <summary>
    /// Each semicolon-terminated row declares one widget, and the names listed here are the keys
    /// that InitButton and the reply handlers later pass to GetSprite.
    /// </summary>
    protected override string sprites() {
        return @"
		Btn_Guanzhijinsheng,					Btn_Guanzhijinsheng,					Button;
		Btn_Jinshengzhilu,						Btn_Jinshengzhilu,						Button;
		Btn_Touxiang,							Btn_Touxiang,							Button;
		guanbi,									guanbi,									Button;
		Label_Guanxian,							Label_Guanxian,							Label;
		Label_Dangqianguanzhi,					Label_Dangqianguanzhi,					Label;
		Label_Guanzhixiaoguo1,					Label_Guanzhixiaoguo1,					Label;
		Label_Dangqianzhangong,					Label_Dangqianzhangong,					Label;
		Label_Kejinshengguanzhi,				Label_Kejinshengguanzhi,				Label;
		Label_ZhangongZuo,						Label_ZhangongZuo,						Label;
		Label_ZhangongYou,						Label_ZhangongYou,						Label;
		Label_Guanzhixiaoguo2,					Label_Guanzhixiaoguo2,					Label;
		Label_UserLV,							Label_UserLV,							Label;
		";
    }

    /// <summary>
    /// This prefab is not built up front; OnBtn_Jinshengzhilu loads it by this name when the
    /// career-path button is pressed.
    /// </summary>
    protected override string resources() {
        return @"
		UIForJinshengzhilu,		UIPrefabs/UIForGuanzhi/UIForJinshengzhilu,		Panel;
		";
    }

    public override void Initialize() {
        // Base setup runs first, and the widgets are then fetched by the names declared in
        // sprites().
        base.Initialize();
        InitButton();
        // The panel passes itself with the request, and the reply is handled by
        // RecvNetGuanzhi_Look.
        gamelogic.SendMsg(new NetGuanzhi.Look(this));
    }

    /// <summary>
    /// The buttons call their handlers by method name string, so renaming OnBtn_Guanzhijinsheng,
    /// OnBtn_Jinshengzhilu, OnBtn_Touxiang or Onguanbi without changing these strings breaks the
    /// binding without a compile error.
    /// </summary>
    void InitButton() {
        GetSprite<UIButton>("Btn_Guanzhijinsheng").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Guanzhijinsheng").methodToInvoke = "OnBtn_Guanzhijinsheng";
        GetSprite<UIButton>("Btn_Jinshengzhilu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Jinshengzhilu").methodToInvoke = "OnBtn_Jinshengzhilu";
        GetSprite<UIButton>("Btn_Touxiang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Touxiang").methodToInvoke = "OnBtn_Touxiang";
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "Onguanbi";
    }

    /// <summary>
    /// Only flag 1 updates the panel; any other flag leaves the labels as they were. A goon value
    /// of 0 is treated as the top rank, so no next rank is shown.
    /// </summary>
    public void RecvNetGuanzhi_Look(NetGuanzhi.Look netAnaysis)
    {
        if (netAnaysis.flag == 1)
        {
            if (netAnaysis.goon == 0)
            {
				GetSprite<SpriteText>("Label_UserLV").Text = GamePlayer.Instance.users.level.ToString();
                GetSprite<SpriteText>("Label_Guanxian").Text = netAnaysis.name;
                GetSprite<SpriteText>("Label_Dangqianguanzhi").Text = "当前官职：" + netAnaysis.name;
                GetSprite<SpriteText>("Label_Guanzhixiaoguo1").Text = "官职效果：" + netAnaysis.attr;
                GetSprite<SpriteText>("Label_Dangqianzhangong").Text = "当前战功：" + netAnaysis.WorkNum.ToString();
                GetSprite<SpriteText>("Label_Kejinshengguanzhi").Text = "可晋升官职：您当前已达到最高官职";
                // At the top rank there is no next threshold, so both halves of the merit counter
                // are emptied.
                GetSprite<SpriteText>("Label_ZhangongZuo").Text = string.Empty;
                GetSprite<SpriteText>("Label_ZhangongYou").Text = string.Empty;
                GetSprite<SpriteText>("Label_Guanzhixiaoguo2").Text = "官职效果：";
				// StartCoroutine runs Yield_Head up to its first yield at once, so the head
				// texture is set during this call.
				StartCoroutine(Yield_Head(GetSprite<UIButton>("Btn_Touxiang").gameObject));
                // A zero scale hides the promote button without deactivating it, which keeps the
                // GetSprite lookups working.
                GetSprite<UIButton>("Btn_Guanzhijinsheng").transform.localScale = Vector3.zero;
            }
            else
            {
				GetSprite<SpriteText>("Label_UserLV").Text = GamePlayer.Instance.users.level.ToString();
                GetSprite<SpriteText>("Label_Guanxian").Text = netAnaysis.name;
                GetSprite<SpriteText>("Label_Dangqianguanzhi").Text = "当前官职：" + netAnaysis.name;
                GetSprite<SpriteText>("Label_Guanzhixiaoguo1").Text = "官职效果：" + netAnaysis.attr;
                GetSprite<SpriteText>("Label_Dangqianzhangong").Text = "当前战功：" + netAnaysis.WorkNum.ToString();
                GetSprite<SpriteText>("Label_Kejinshengguanzhi").Text = "可晋升官职：" + netAnaysis.nextname;
                GetSprite<SpriteText>("Label_ZhangongZuo").Text = netAnaysis.WorkNum.ToString();
                // The current merit turns green once it reaches the next rank's requirement and
                // red otherwise. For example, 1200 against 1000 is green, while 800 against 1000
                // is red and reads "800" followed by "/1000".
                if (netAnaysis.WorkNum >= netAnaysis.nextworknum)
                {
                    GetSprite<CLUILabel>("Label_ZhangongZuo").NormalColor = CLUILabel.Enum_NormalColor.Green;
                }
                else
                {
                    GetSprite<CLUILabel>("Label_ZhangongZuo").NormalColor = CLUILabel.Enum_NormalColor.Hong;
                }
                GetSprite<SpriteText>("Label_ZhangongYou").Text = "/" + netAnaysis.nextworknum.ToString();
                GetSprite<SpriteText>("Label_Guanzhixiaoguo2").Text = "官职效果：" + netAnaysis.nextattr;

                StartCoroutine(Yield_Head(GetSprite<UIButton>("Btn_Touxiang").gameObject));
            }
        }
    }

	IEnumerator Yield_Head(GameObject btn) {
		
		GUIUtils.SetHeadTexture(btn, GamePlayer.Instance.users.head);
		yield return null;
	}

    /// <summary>
    /// The promotion outcome arrives later in RecvNetGuanzhi_Guanzhijinsheng.
    /// </summary>
    void OnBtn_Guanzhijinsheng()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        gamelogic.SendMsg(new NetGuanzhi.Promotion(this));
    }

    /// <summary>
    /// Uses the same two layouts as RecvNetGuanzhi_Look, but also pushes the new rank name outward.
    /// A failed flag shows a floating message instead of changing any labels.
    /// </summary>
    public void RecvNetGuanzhi_Guanzhijinsheng(NetGuanzhi.Promotion netAnaysis)
    {
        if (netAnaysis.flag == 1)
        {
            if (netAnaysis.goon == 0)
            {
				GetSprite<SpriteText>("Label_UserLV").Text = GamePlayer.Instance.users.level.ToString();
                GetSprite<SpriteText>("Label_Guanxian").Text = netAnaysis.name;
                GetSprite<SpriteText>("Label_Dangqianguanzhi").Text = "当前官职：" + netAnaysis.name;
                GetSprite<SpriteText>("Label_Guanzhixiaoguo1").Text = "官职效果：" + netAnaysis.attr;
                GetSprite<SpriteText>("Label_Dangqianzhangong").Text = "当前战功：" + netAnaysis.WorkNum.ToString();
                GetSprite<SpriteText>("Label_Kejinshengguanzhi").Text = "可晋升官职：您当前已达到最高官职";
                GetSprite<SpriteText>("Label_ZhangongZuo").Text = string.Empty;
                GetSprite<SpriteText>("Label_ZhangongYou").Text = string.Empty;
                GetSprite<SpriteText>("Label_Guanzhixiaoguo2").Text = "官职效果：";
                ((UIForWanjiaxinxi)uiParent).GetSprite<SpriteText>("Label_Guanzhi").Text = "官职：" + netAnaysis.name;
				// The cached name is updated before SetLabel so that the main screen refresh has
				// the new rank available.
				GamePlayer.Instance.users.officer_name = netAnaysis.name;
				// FindWithTag returns null when no object carries the UIMain tag, and this line
				// would then throw.
				GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
                GetSprite<UIButton>("Btn_Guanzhijinsheng").transform.localScale = Vector3.zero;
            }
            else
            {
				GetSprite<SpriteText>("Label_UserLV").Text = GamePlayer.Instance.users.level.ToString();
                GetSprite<SpriteText>("Label_Guanxian").Text = netAnaysis.name;
                GetSprite<SpriteText>("Label_Dangqianguanzhi").Text = "当前官职：" + netAnaysis.name;
                GetSprite<SpriteText>("Label_Guanzhixiaoguo1").Text = "官职效果：" + netAnaysis.attr;
                GetSprite<SpriteText>("Label_Dangqianzhangong").Text = "当前战功：" + netAnaysis.WorkNum.ToString();
                GetSprite<SpriteText>("Label_Kejinshengguanzhi").Text = "可晋升官职：" + netAnaysis.nextname;
                GetSprite<SpriteText>("Label_ZhangongZuo").Text = netAnaysis.WorkNum.ToString();
                if (netAnaysis.WorkNum >= netAnaysis.nextworknum)
                {
                    GetSprite<CLUILabel>("Label_ZhangongZuo").NormalColor = CLUILabel.Enum_NormalColor.Green;
                }
                else
                {
                    GetSprite<CLUILabel>("Label_ZhangongZuo").NormalColor = CLUILabel.Enum_NormalColor.Hong;
                }
                GetSprite<SpriteText>("Label_ZhangongYou").Text = "/" + netAnaysis.nextworknum.ToString();
                GetSprite<SpriteText>("Label_Guanzhixiaoguo2").Text = "官职效果：" + netAnaysis.nextattr;
                ((UIForWanjiaxinxi)uiParent).GetSprite<SpriteText>("Label_Guanzhi").Text = "官职：" + netAnaysis.name;
				GamePlayer.Instance.users.officer_name = netAnaysis.name;
				GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            }
        }
        else
        {
            // Any flag other than 1 produces this yellow floating notice, and the labels are left
            // unchanged.
            GMLog.CreatGMLog("战功不足，无法进阶。", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    void OnBtn_Jinshengzhilu()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // The sub-panel has to be loaded before GetSprite can return it. Its Initialize sends its
        // own CareerPath request.
        Load("UIForJinshengzhilu");
        GetSprite<UIForJinshengzhilu>("UIForJinshengzhilu").Initialize();
    }

    void Onguanbi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        PClose();
    }
}
