/*
 * Shows the result of a 群英会 fight, or the end of its replay, from state held on
 * GamePlayer.Instance. Initialize binds the buttons, hides every icon of the Item, and then calls
 * SetInfo. SetInfo branches on huifangQYHFight and on lastEncounter.force.final, whose sign marks
 * a win or a loss and whose size, 1 to 3, picks the result icon. Closing or exiting clears
 * qunyinghuiFight, tells the parent to reopen 群英会 and destroys this group after a delay. The
 * replay button hands control to EncounterContral.Playback.
 */
using UnityEngine;

/// <summary>
/// 群英会战斗
/// </summary>
public class UIForQYHFightGroup : CLUIGroup
{
    /// <summary>sprites加载文件</summary>
    protected override string sprites()
    {
        return @"
		guanbi,				guanbi,					Button;
		huifang,			huifang,				Button;
		tuichu,				tuichu,					Button;
		coin_Label,			coin_Label,				Label;
		exp_Label,			exp_Label,				Label;
		zhenfa_label,		zhenfa_label,			Label;
		huifang_label,		huifang_label,			Label;
		huifang_label2,		huifang_label2,			Label;
		Item,				Item,					Item;
		";
    }
    /// <summary> 需要加载的资源 </summary>
    protected override string resources()
    {
        return @"
		UIForQunYingHui,		UIPrefabs/UIForJunJiYing/UIForQunYingHui,    Panel;
		";
    }
    /// <summary>
    /// For initialization
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        // InitItem must run before SetInfo, because SetInfo shows a single icon and relies on all
        // the others already being hidden.
        InitItem();
        SetInfo();
    }

    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
        GetSprite<UIButton>("huifang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("huifang").methodToInvoke = "OnHuiFang";
        GetSprite<UIButton>("tuichu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("tuichu").methodToInvoke = "OnTuiChu";
    }
    private void InitItem()
    {
        GetSprite<CLUIItem>("Item").Initialize();
        GetSprite<CLUIItem>("Item").HideAllSprite();
    }

    private void OnGuanBi()
    {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_call_off");
        GamePlayer.Instance.qunyinghuiFight = false;
        uiParent.gameObject.SendMessage("OnQunYingHui");
        // The destroy is delayed by half a second, so the object still exists briefly after the
        // parent receives "OnQunYingHui".
        GameObject.Destroy(gameObject, 0.5f);
    }
    /// <summary>
    /// This handler does exactly what OnGuanBi does, so the exit button and the close button behave
    /// the same.
    /// </summary>
    private void OnTuiChu()
    {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_call_off");
        GamePlayer.Instance.qunyinghuiFight = false;
        uiParent.gameObject.SendMessage("OnQunYingHui");
        GameObject.Destroy(gameObject, 0.5f);
    }
    private void OnHuiFang()
    {
        EncounterContral.Playback();
    }

    public void SetInfo()
    {
        if (GamePlayer.Instance.huifangQYHFight)
        {
            // Labels are hidden by scaling them to zero, not by deactivating them.
            GetSprite<CLUILabel>("coin_Label").transform.localScale = Vector3.zero;
            GetSprite<CLUILabel>("exp_Label").transform.localScale = Vector3.zero;
            GetSprite<CLUILabel>("zhenfa_label").transform.localScale = Vector3.zero;
            GamePlayer.Instance.huifangQYHFight = false;
            GetSprite<SpriteText>("huifang_label").Text = "本场战役已回放结束!";
            // Values 1 to 3 share one message and -1 to -3 share another. Any other value, such as
            // 0, leaves huifang_label2 unchanged.
            switch (GamePlayer.Instance.lastEncounter.force.final)
            {
                case 1:
                    GetSprite<SpriteText>("huifang_label2").Text = "超给力呦,主公.在你面前神马都是浮云";
                    break;
                case 2:
                    GetSprite<SpriteText>("huifang_label2").Text = "超给力呦,主公.在你面前神马都是浮云";
                    break;
                case 3:
                    GetSprite<SpriteText>("huifang_label2").Text = "超给力呦,主公.在你面前神马都是浮云";
                    break;
                case -1:
                    GetSprite<SpriteText>("huifang_label2").Text = "失败也不要气馁,找到原因就能胜利!";
                    break;
                case -2:
                    GetSprite<SpriteText>("huifang_label2").Text = "失败也不要气馁,找到原因就能胜利!";
                    break;
                case -3:
                    GetSprite<SpriteText>("huifang_label2").Text = "失败也不要气馁,找到原因就能胜利!";
                    break;
            }
        }
        else if (GamePlayer.Instance.lastEncounter.force.final > 0)
        {
            GetSprite<CLUILabel>("coin_Label").Text = "获得铜钱：" + GamePlayer.Instance.coin_qyh.ToString();
            GetSprite<CLUILabel>("exp_Label").Text = "获得经验：" + GamePlayer.Instance.exp_qyh.ToString();
            GetSprite<CLUILabel>("zhenfa_label").transform.localScale = Vector3.zero;
        }
        else
        {
            GetSprite<CLUILabel>("coin_Label").transform.localScale = Vector3.zero;
            GetSprite<CLUILabel>("exp_Label").transform.localScale = Vector3.zero;
            // The scale is set back to one so the label shows even if an earlier SetInfo call on
            // this group had scaled it to zero.
            GetSprite<CLUILabel>("zhenfa_label").transform.localScale = Vector3.one;
            GetSprite<CLUILabel>("zhenfa_label").Text = GamePlayer.Instance.zhenfa_qyh.ToString();
        }
        // This runs after every branch above. For example, final 2 shows "shengli" and -3 shows
        // "canbai". A value outside ±1 to 3 shows no icon, because InitItem hid all of them.
        switch (GamePlayer.Instance.lastEncounter.force.final)
        {
            case 1:
                GetSprite<CLUIItem>("Item").ShowSprite("xiaosheng", true);
                break;
            case 2:
                GetSprite<CLUIItem>("Item").ShowSprite("shengli", true);
                break;
            case 3:
                GetSprite<CLUIItem>("Item").ShowSprite("wansheng", true);
                break;
            case -1:
                GetSprite<CLUIItem>("Item").ShowSprite("xibai", true);
                break;
            case -2:
                GetSprite<CLUIItem>("Item").ShowSprite("shibai", true);
                break;
            case -3:
                GetSprite<CLUIItem>("Item").ShowSprite("canbai", true);
                break;
        }
    }

}
