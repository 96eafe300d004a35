/*
 * Shows the result of an internal-affairs fight using values stored on GamePlayer.Instance.
 * Initialize wires the three buttons, then initializes the result item with all its sprites
 * hidden, then fills the labels. SetInfo reads lastEncounter.force.final. That value decides
 * whether the formation label is visible and which single result sprite appears. Closing or
 * exiting clears GamePlayer.Instance.goverFight and then destroys this panel's GameObject.
 */
using UnityEngine;

/// <summary>
/// 内政战斗结果
/// </summary>
public class UIForGoverFightGroup : CLUIGroup
{
    /// <summary>
    /// The names in this list are the same strings the methods below pass to GetSprite, so both
    /// places must change together.
    /// </summary>
    protected override string sprites()
    {
        return @"
		guanbi,				guanbi,					Button;
		huifang,			huifang,				Button;
		tuichu,				tuichu,					Button;
		exp_Label,			exp_Label,				Label;
		zhenfa_Label,		zhenfa_Label,			Label;
		sibing,				sibing,					Label;
		shangbing,			shangbing,				Label;
		Item,				Item,					Item;
		";
    }

    protected override string resources()
    {
        return "";
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        // InitItem runs before SetInfo so every result sprite starts hidden and SetInfo turns on
        // at most one of them.
        InitItem();
        SetInfo();
    }

    /// <summary>
    /// 初始化Button
    /// </summary>
    void InitButton()
    {
        // Each handler is bound by its method name as a string, so renaming OnGuanBi, OnHuiFang or
        // OnTuiChu also requires changing these strings.
        this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        this.GetSprite<UIButton>("huifang").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("huifang").methodToInvoke = "OnHuiFang";

        this.GetSprite<UIButton>("tuichu").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("tuichu").methodToInvoke = "OnTuiChu";
    }

    void InitItem()
    {
        this.GetSprite<CLUIItem>("Item").Initialize();
        this.GetSprite<CLUIItem>("Item").HideAllSprite();
    }

    /// 关闭
    void OnGuanBi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_call_off");
        // The flag is cleared before Destroy, and OnTuiChu repeats the same three steps.
        GamePlayer.Instance.goverFight = false;
        Destroy(gameObject);
    }

    /// 退出
    void OnTuiChu()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_call_off");
        GamePlayer.Instance.goverFight = false;
        Destroy(gameObject);
    }

    /// 回放
    void OnHuiFang()
    {
    }

    public void SetInfo()
    {
        // A positive final hides the formation label; zero or a negative value shows it with
        // lineupGover. For example, final = 2 hides it and shows "shengli", while final = -1 shows
        // it and shows "xibai".
        if (GamePlayer.Instance.lastEncounter.force.final > 0)
        {
            this.GetSprite<SpriteText>("exp_Label").Text = "获得经验：" + GamePlayer.Instance.goverExp.ToString();
            this.GetSprite<SpriteText>("sibing").Text = "死亡兵力：" + GamePlayer.Instance.goverdeaSol;
            this.GetSprite<SpriteText>("shangbing").Text = "伤亡兵力：" + GamePlayer.Instance.goverinjuredSol;
            // The label is hidden by zero scale rather than disabled, and the else branch restores
            // it with Vector3.one.
            this.GetSprite<SpriteText>("zhenfa_Label").transform.localScale = Vector3.zero;
        }
        else
        {
            this.GetSprite<SpriteText>("exp_Label").Text = "获得经验：" + GamePlayer.Instance.goverExp.ToString();
            this.GetSprite<SpriteText>("sibing").Text = "死亡兵力：" + GamePlayer.Instance.goverdeaSol;
            this.GetSprite<SpriteText>("shangbing").Text = "伤亡兵力：" + GamePlayer.Instance.goverinjuredSol;
            this.GetSprite<SpriteText>("zhenfa_Label").transform.localScale = Vector3.one;
            this.GetSprite<SpriteText>("zhenfa_Label").Text = GamePlayer.Instance.lineupGover.ToString();
        }

        switch (GamePlayer.Instance.lastEncounter.force.final)
        {
            case 1:
                this.GetSprite<CLUIItem>("Item").ShowSprite("xiaosheng", true);
                break;
            case 2:
                this.GetSprite<CLUIItem>("Item").ShowSprite("shengli", true);
                break;
            case 3:
                this.GetSprite<CLUIItem>("Item").ShowSprite("wansheng", true);
                break;
            case -1:
                this.GetSprite<CLUIItem>("Item").ShowSprite("xibai", true);
                break;
            case -2:
                this.GetSprite<CLUIItem>("Item").ShowSprite("shibai", true);
                break;
            case -3:
                this.GetSprite<CLUIItem>("Item").ShowSprite("canbai", true);
                break;
            // Values outside ±1..3, including 0, leave every item sprite hidden as InitItem set
            // them.
            default:
                break;
        }
    }

}
