/*
 * Shows a reward popup whose labels and icon are filled from GamePlayer.Instance.other when
 * SetInfo is called; Initialize must have run first so the sprites exist. Both buttons remove the
 * popup, each with its own sound.
 */
using UnityEngine;

public class UIForFriend_BaoXiangGroup : CLUIGroup
{
    #region 下面是固定代码结构

    protected override string sprites()
    {
        return @"
		guanbi,				guanbi,					Button;
		queding,			queding,				Button;
		tubiao,				tubiao,					Button;
		huode_Label,		huode_Label,			Label;
		jinenghong_Label,	jinenghong_Label,		Label;
		jinengming_Label,	jinengming_Label,		Label;
						
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();

        InitButton();
    }

    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("queding").methodToInvoke = "OnQueDing";
    }

    private void OnGuanBi()
    {
        // Destroy takes effect at the end of the frame, so the sound call after it still runs.
        Destroy(gameObject);
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
    }

    private void OnQueDing()
    {
        AudioManager_SoundEffect.Instance.OnPlay("ASButton_sure");
        Destroy(gameObject);
    }

    public void SetInfo()
    {
        // Both name labels get the same jinengName text, and the icon is loaded from jinenglcon.
        GetSprite<CLUILabel>("jinengming_Label").Text = GamePlayer.Instance.other.jinengName;
        GetSprite<CLUILabel>("jinenghong_Label").Text = GamePlayer.Instance.other.jinengName;
        GetSprite<CLUILabel>("huode_Label").Text = "恭喜您获得了";
        GUIUtils.SetButtonTexture(GetSprite<UIButton>("tubiao"), GamePlayer.Instance.other.jinenglcon);
    }
    #endregion
}
