/*
 * Plays UI and equipment sound effects from twelve child AudioSources, one at a time. Awake binds
 * each source by its child name and reads the "yinxiao" preference, the same key
 * AudioManager_Skill_Effects uses. OnPlay stops every child source, then starts the one whose case
 * label equals the given string. The first two labels are plain child names, while the other ten
 * labels are the field names with their "AS" prefix. When the preference is off, OnPlay neither
 * stops nor plays anything.
 */
using System;
using System.Text;
using UnityEngine;

#region 声音相关
/// <summary>
/// 声音播放管理
/// 游戏里的全局动作
/// </summary>
public class AudioManager_SoundEffect : MonoBehaviour
{
    /// <summary>
    /// Read in Awake and again only when SetActive is called. It is false whenever "yinxiao" holds
    /// something other than "kai".
    /// </summary>
    bool audioActive;//声效是否开启

    /*
     PAGE2(场景还未确定，用于页面切换)                                       Button_call_off                                                     #缩略无操作状态
     PAGE2(场景还未确定，用于页面切换)                                       Button_click                                                       #展开全无操作状态
     PAGE2(场景还未确定，用于页面切换)                                       Button_sure                                                        #缩略有操作状态
     （装备系统）用于三个分类的切换                                         equipment_clothes                                              #装备衣服或者装备衣服时弹出的声音
     （装备系统）用于三个分类的切换                                         equipment_holistic                                 #注入器panel关闭时显示一个新界面时的声音
     （装备系统）用于三个分类的切换                                         equipment_lose                                         #装备脱下时的声音
     （装备系统）用于三个分类的切换                                         equipment_shoes                                     #装备鞋子或鞋子道具时的声音
     （装备系统）用于三个分类的切换                                         equipment_weapon                             #装备武器或武器道具时弹出的声音
     （装备系统）用于三个分类的切换                                         gears_ui_down                                          #缩略界面变短的声音
     （装备系统）用于三个分类的切换                                         gears_ui_up                                         #缩略界面变长的声音
     （装备系统）用于三个分类的切换                                         prop_get                                                #获得道具时的声音
     （装备系统）用于三个分类的切换                                         sound_effect_upgrade                            #装备升级时的声音
     */
    /// <summary>
    /// 缩略无操作状态
    /// </summary>
    public AudioSource ASButton_call_off;
    /// <summary>
    /// 展开全无操作状态
    /// </summary>
    public AudioSource ASButton_click;
    /// <summary>
    /// 缩略有操作状态
    /// </summary>
    public AudioSource ASButton_sure;
    /// <summary>
    /// 装备衣服或者装备衣服时弹出的声音
    /// </summary>
    public AudioSource ASequipment_clothes;
    /// <summary>
    /// 注入器panel关闭时显示一个新界面时的声音
    /// </summary>
    public AudioSource ASequipment_holistic;
    /// <summary>
    /// 装备脱下时的声音
    /// </summary>
    public AudioSource ASequipment_lose;
    /// <summary>
    /// 装备鞋子或鞋子道具时的声音
    /// </summary>
    public AudioSource ASequipment_shoes;
    /// <summary>
    /// 装备武器或武器道具时弹出的声音
    /// </summary>
    public AudioSource ASequipment_weapon;
    /// <summary>
    /// 缩略界面变短的声音
    /// </summary>
    public AudioSource ASgears_ui_down;
    /// <summary>
    /// 缩略界面变长的声音
    /// </summary>
    public AudioSource ASgears_ui_up;
    /// <summary>
    /// 获得道具时的声音
    /// </summary>
    public AudioSource ASprop_get;
    /// <summary>
    /// 装备升级时的声音
    /// </summary>
    public AudioSource ASsound_effect_upgrade;


    /// <summary>
    /// Assigned in Awake, so Instance is null until this component has woken, and a later instance
    /// replaces an earlier one.
    /// </summary>
    public static AudioManager_SoundEffect _audioManager_SoundEffect;

    public static AudioManager_SoundEffect Instance
    {
        get
        {
            return _audioManager_SoundEffect;
        }
    }

    void Awake()
    {
        _audioManager_SoundEffect = this;
        // Transform.Find without a path searches only direct children, so all twelve children must
        // exist under exactly these names and each must hold an AudioSource.
        ASButton_call_off = transform.Find("Button_call_off").GetComponent<AudioSource>();
        ASButton_click = transform.Find("Button_click").GetComponent<AudioSource>();
        ASButton_sure = transform.Find("Button_sure").GetComponent<AudioSource>();
        ASequipment_clothes = transform.Find("equipment_clothes").GetComponent<AudioSource>();
        ASequipment_holistic = transform.Find("equipment_holistic").GetComponent<AudioSource>();
        ASequipment_lose = transform.Find("equipment_lose").GetComponent<AudioSource>();
        ASequipment_shoes = transform.Find("equipment_shoes").GetComponent<AudioSource>();
        ASequipment_weapon = transform.Find("equipment_weapon").GetComponent<AudioSource>();
        ASgears_ui_down = transform.Find("gears_ui_down").GetComponent<AudioSource>();
        ASgears_ui_up = transform.Find("gears_ui_up").GetComponent<AudioSource>();
        ASprop_get = transform.Find("prop_get").GetComponent<AudioSource>();
        ASsound_effect_upgrade = transform.Find("sound_effect_upgrade").GetComponent<AudioSource>();

        // Applies the stored preference right after binding, so OnPlay follows it from the first
        // call.
        SetActive();
    }

    /// <summary>
    /// 设置声效是否开启
    /// </summary>
    public void SetActive()
    {
        // A missing key counts as "kai", so effects default to on. Calling this after the
        // preference changes updates only the flag and does not stop a sound already playing.
        audioActive = UnityEngine.PlayerPrefs.GetString("yinxiao", "kai").Equals("kai") ? true : false;
    }

    /// <summary>
    /// 停止播放
    /// </summary>
    public void Stop()
    {
        // Stops the AudioSource on this object and on its active children, and leaves audioActive
        // unchanged.
        foreach (AudioSource tmpAS in gameObject.GetComponentsInChildren<AudioSource>())
        {
            tmpAS.Stop();
        }
    }

    /// <summary>
    /// strNetAnalysis must equal one of the case labels below exactly, since C# string switches
    /// compare ordinally and case-sensitively.
    /// </summary>
    public void OnPlay(string strNetAnalysis)
    {
        if (audioActive)
        {
            // All sources stop before the string is matched, so a new call always cuts off the
            // previous effect, even when the string matches no case.
            foreach (AudioSource tmpAS in gameObject.GetComponentsInChildren<AudioSource>())
            {
                tmpAS.Stop();
            }
            switch (strNetAnalysis)
            {
                // These first two labels are plain child names: "Button_click" plays
                // ASButton_click.
                case "Button_call_off":
                    ASButton_call_off.Play();
                    break;
                case "Button_click":
                    ASButton_click.Play();
                    break;
                // From here on the label is the field name: "ASButton_sure" plays ASButton_sure,
                // while "Button_sure" falls through to the default case.
                case "ASButton_sure":
                    ASButton_sure.Play();
                    break;
                case "ASequipment_clothes":
                    ASequipment_clothes.Play();
                    break;
                case "ASequipment_holistic":
                    ASequipment_holistic.Play();
                    break;
                case "ASequipment_lose":
                    ASequipment_lose.Play();
                    break;
                case "ASequipment_shoes":
                    ASequipment_shoes.Play();
                    break;
                case "ASequipment_weapon":
                    ASequipment_weapon.Play();
                    break;
                case "ASgears_ui_down":
                    ASgears_ui_down.Play();
                    break;
                case "ASgears_ui_up":
                    ASgears_ui_up.Play();
                    break;
                case "ASprop_get":
                    ASprop_get.Play();
                    break;
                case "ASsound_effect_upgrade":
                    ASsound_effect_upgrade.Play();
                    break;
                // An unmatched string ends here after every source has already been stopped, so
                // the only result is silence.
                default:
                    break;
            }

        }
    }
}
#endregion
