/*
 * Sets up the player's info panel from GamePlayer.Instance.users. It wires the buttons to handler
 * names, draws the head image, fills the experience bar and shows the VIP and camp items.
 * Initialize must call the base first, so the named parts are bound before InitButton,
 * InitProgressBar and InitItem look them up. Tapping the head or its frame loads the
 * UIForWanjiaxinxi group listed in resources() and initializes it. ShowVipLevel, SetZhenYing and
 * SetJY are public so callers can refresh those parts after the player's data changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MianbanGroupForMyCountry : CLUIGroup
{
    protected override string sprites()
    {
        return @"
		chongzi,			chongzi,		Button;
		touxiang,			touxiang,		Button;
		touxiangkuang,		touxiangkuang,	Button;
		yuanbao,			yuanbao,		Button;
		zhuangtai,			zhuangtai,		Button;
		jingyantiao,		jingyantiao,	ProgressBar;
		jingyantiao_back,	jingyantiao_back, ProgressBar;
		vipItem,			vipItem,		Item;
		zhenyingItem,		zhenyingItem,	Item;
		";
    }

    protected override string resources()
    {
        return @"
		UIForWanjiaxinxi,	UIPrefabs/UIForWanjiaxinxi,		Group;
		";
    }
    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        InitProgressBar();
        InitItem();
    }
    void InitButton()
    {
        // The recharge button targets OnChongZi on uiParent rather than on this group, unlike the
        // other buttons here.
        this.GetSprite<UIButton>("chongzi").scriptWithMethodToInvoke = uiParent;
        this.GetSprite<UIButton>("chongzi").methodToInvoke = "OnChongZi";

        this.GetSprite<UIButton>("touxiang").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("touxiang").methodToInvoke = "Ontouxiangkuang";
        // Code in a Unity coroutine before its first yield runs inside StartCoroutine, so the head
        // texture is set right away.
        StartCoroutine(Yield_Head(this.GetSprite<UIButton>("touxiang").gameObject));

        this.GetSprite<UIButton>("touxiangkuang").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("touxiangkuang").methodToInvoke = "Ontouxiangkuang";

        this.GetSprite<UIButton>("yuanbao").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("yuanbao").methodToInvoke = "OnYuanBao";

        this.GetSprite<UIButton>("zhuangtai").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("zhuangtai").methodToInvoke = "OnZhuangTai";



    }

    IEnumerator Yield_Head(GameObject btn)
    {
        GUIUtils.SetHeadTexture( btn, GamePlayer.Instance.users.head);
        yield return null;
    }

    void InitProgressBar()
    {
        SetJY();
    }

    void InitItem()
    {
        // Each item gets this group as its parent and is initialized before its sprite is chosen.
        this.GetSprite<CLUIItem>("vipItem").SetParent(this);
        this.GetSprite<CLUIItem>("vipItem").Initialize();
        ShowVipLevel();

        this.GetSprite<CLUIItem>("zhenyingItem").SetParent(this);
        this.GetSprite<CLUIItem>("zhenyingItem").Initialize();
        SetZhenYing();
    }

    public void ShowVipLevel()
    {
        // The sprite name is "vip" plus the level, so level 3 shows "vip3".
        this.GetSprite<VipItemForMyCountry>("vipItem").ShowSprite("vip" + GamePlayer.Instance.users.vip_level.ToString(), true);
    }

    public void SetZhenYing()
    {
        // Camp 0 shows "long", 1 shows "hu" and 2 hides every sprite. Any other value leaves the
        // item as it was.
        switch (GamePlayer.Instance.users.camp)
        {
            case 0:
                this.GetSprite<ZhenyingItemForMyCountry>("zhenyingItem").ShowSprite("long",true);
                break;
            case 1:
                this.GetSprite<ZhenyingItemForMyCountry>("zhenyingItem").ShowSprite("hu", true);
                break;
            case 2:
                this.GetSprite<ZhenyingItemForMyCountry>("zhenyingItem").HideAllSprite();
                break;
            default:
                break;
        }
    }
    void Ontouxiangkuang()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // Load creates the group by its resources() key, and only after that can GetSprite fetch
        // and initialize it.
        Load("UIForWanjiaxinxi");
        this.GetSprite<UIForWanjiaxinxi>("UIForWanjiaxinxi").Initialize();
    }

    void OnYuanBao()
    {

    }
    void OnZhuangTai()
    {

    }
    void OnChongZi()
    {

    }
    public void SetJY()
    {
        // Both operands are cast to float so the ratio keeps its fraction: exp 150 of 600 fills a
        // quarter. An exp_need of 0 gives infinity or NaN rather than an exception.
        this.GetSprite<UIProgressBar>("jingyantiao").Value = (float)GamePlayer.Instance.users.exp / (float)GamePlayer.Instance.users.exp_need;
        // The back bar is always drawn full.
        this.GetSprite<UIProgressBar>("jingyantiao_back").Value = 1;
    }
}
