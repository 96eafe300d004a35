/*
 * Settings panel with five toggle items and three buttons. Initialize wires the buttons,
 * initializes each item and shows its saved state from PlayerPrefs, defaulting to "kai". queding
 * writes each item's curState back under the same key, calls SetActive on the three audio managers
 * and destroys the panel. guanbi destroys the panel without saving, so any toggles made are
 * dropped. quxiao quits the application.
 */
using UnityEngine;

public class UIForSheZhi : CLUIPanel
{

    protected override string sprites()
    {
        return @"
		guanbi,		guanbi,		Button;
		quxiao,		quxiao,		Button;
		queding,	queding,	Button;
		huazhi,		HuaZhiItem,	Item;
		texiao,		TeXiaoItem,	Item;
		yinxiao,	YinXiaoItem,Item;
		tuisong,	TuiSongItem,Item;
		yinyue,		YinYueItem,	Item;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        // Assigned before base.Initialize, so the base call sees false.
        needAddBottom = false;
        base.Initialize();
        InitButton();
        InitItem();
    }

    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        GetSprite<UIButton>("quxiao").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("quxiao").methodToInvoke = "OnTuiChuYouXi";

        GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("queding").methodToInvoke = "OnQueDing";
    }

    /// <summary>
    /// Each item is initialized before ShowSprite so its buttons are wired. The sprite key doubles
    /// as the PlayerPrefs key; e.g. no saved "yinyue" shows "kai" and sets that item's curState to
    /// "kai".
    /// </summary>
    private void InitItem()
    {
        GetSprite<CLUIItem>("huazhi").Initialize();
        GetSprite<CLUIItem>("texiao").Initialize();
        GetSprite<CLUIItem>("yinxiao").Initialize();
        GetSprite<CLUIItem>("tuisong").Initialize();
        GetSprite<CLUIItem>("yinyue").Initialize();

        GetSprite<CLUIItem>("huazhi").ShowSprite(PlayerPrefs.GetString("huazhi", "kai"), true);
        GetSprite<CLUIItem>("texiao").ShowSprite(PlayerPrefs.GetString("texiao", "kai"), true);
        GetSprite<CLUIItem>("yinxiao").ShowSprite(PlayerPrefs.GetString("yinxiao", "kai"), true);
        GetSprite<CLUIItem>("tuisong").ShowSprite(PlayerPrefs.GetString("tuisong", "kai"), true);
        GetSprite<CLUIItem>("yinyue").ShowSprite(PlayerPrefs.GetString("yinyue", "kai"), true);
    }

    private void OnGuanBi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");

        Destroy(gameObject);
    }

    private void OnQueDing()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("ASButton_sure");
        // These items are read as KaiGuanItemForSheZhi, so each one must be of that type for
        // curState to be read here.
        PlayerPrefs.SetString("huazhi", GetSprite<KaiGuanItemForSheZhi>("huazhi").curState);
        PlayerPrefs.SetString("texiao", GetSprite<KaiGuanItemForSheZhi>("texiao").curState);
        PlayerPrefs.SetString("yinxiao", GetSprite<KaiGuanItemForSheZhi>("yinxiao").curState);
        PlayerPrefs.SetString("tuisong", GetSprite<KaiGuanItemForSheZhi>("tuisong").curState);
        PlayerPrefs.SetString("yinyue", GetSprite<KaiGuanItemForSheZhi>("yinyue").curState);
        AudioManager_Music.Instance.SetActive();
        AudioManager_Skill_Effects.Instance.SetActive();
        AudioManager_SoundEffect.Instance.SetActive();

        Destroy(gameObject);
    }

    /// <summary>
    /// Bound to the quxiao button; Application.Quit has no effect in the Unity editor.
    /// </summary>
    private void OnTuiChuYouXi()
    {
        Application.Quit();
    }
}
