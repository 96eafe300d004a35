/*
 * Two-state toggle item built from the groups guan and kai, each carrying a UIButton. Clicking
 * guan shows kai and clicking kai shows guan, with a click sound. Every ShowSprite call stores the
 * shown key in curState, which UIForSheZhi saves to PlayerPrefs.
 */
using UnityEngine;

public class KaiGuanItemForSheZhi : CLUIItem {

    protected override string resources()
    {
        return string.Empty;
    }

    protected override string sprites()
    {
        return @"
		guan,		guan,		Group;
		kai,		kai,		Group;
		";
    }

    /// <summary>
    /// Holds the key last passed to ShowSprite, such as "kai" or "guan", including the initial
    /// value loaded from PlayerPrefs.
    /// </summary>
    public string curState;

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
    }

    public override void ShowSprite(string key_of_sprite, bool init)
    {
        base.ShowSprite(key_of_sprite, init);
        // Stored after the base call, so curState matches whatever key the base was asked to show.
        curState = key_of_sprite;
    }

    /// <summary>
    /// The handlers are private and bound by method name string, so renaming them breaks the
    /// buttons.
    /// </summary>
    private void InitButton()
    {
        GetSprite<CLUIGroup>("guan").GetComponent<UIButton>().scriptWithMethodToInvoke = this;
        GetSprite<CLUIGroup>("guan").GetComponent<UIButton>().methodToInvoke = "OnGuan";

        GetSprite<CLUIGroup>("kai").GetComponent<UIButton>().scriptWithMethodToInvoke = this;
        GetSprite<CLUIGroup>("kai").GetComponent<UIButton>().methodToInvoke = "OnKai";
    }

    private void OnGuan()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        ShowSprite("kai", true);
    }

    private void OnKai()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        ShowSprite("guan", true);
    }
}
