/*
 * Plays combat skill sound effects from thirteen child AudioSources, each picked by the name of
 * its child object. Awake binds every source by that name and reads the "yinxiao" preference, the
 * same key AudioManager_SoundEffect reads. OnPlay stops all child sources before starting the
 * requested one, so a new effect cuts off any effect still sounding. While the preference is off
 * OnPlay does nothing, and a changed preference only takes effect after SetActive is called again.
 */
using System;
using System.Text;
using UnityEngine;

#region 声音相关
/// <summary>
/// 声音播放管理
/// 技能特效
/// </summary>
public class AudioManager_Skill_Effects : MonoBehaviour
{
    /// <summary>
    /// True only when the stored "yinxiao" value is "kai" or the key is missing.
    /// </summary>
    bool audioActive;//声效是否开启

    /*
     baibuchuanyang                                                      #百步穿杨搭弓搭箭时的声音
     feidaoluanwu                                                        #飞刀乱舞扔飞刀时的声音
     gedang                                                              #格挡时的声音
     huixinyiji                                                          #会心一击时的声音
     jinulianshe                                                         #箭弩连射发射箭弩时的声音
     meihuo                                                              #魅惑迷时的声音
     shenmiezhan                                                         #神鬼莫测战士冲锋时的声音
     tiebushan                                                           #铁布衫铁布衫生效时的声音
     wanjianqifa                                                         #万剑齐发万剑齐发发射剑时的声音
     yingqigong                                                          #鹰击长空鹰击长空出现时的声音
     zhansha                                                             #斩杀出现时的声音
     */


    /// <summary>
    /// 百步穿杨搭弓搭箭时的声音
    /// </summary>
    public AudioSource ASbaibuchuanyang;
    /// <summary>
    /// 飞刀乱舞扔飞刀时的声音
    /// </summary>
    public AudioSource ASfeidaoluanwu;
    /// <summary>
    /// 格挡时的声音
    /// </summary>
    public AudioSource ASgedang;
    /// <summary>
    /// 会心一击时的声音
    /// </summary>
    public AudioSource AShuixinyiji;
    /// <summary>
    /// 箭弩连射发射箭弩时的声音
    /// </summary>
    public AudioSource ASjinulianshe;
    /// <summary>
    /// 魅惑迷时的声音
    /// </summary>
    public AudioSource ASmeihuo;
    /// <summary>
    /// 神鬼莫测战士冲锋时的声音
    /// </summary>
    public AudioSource ASshenmiezhan;
    /// <summary>
    /// 铁布衫生效时的声音
    /// </summary>
    public AudioSource AStiebushan;
    /// <summary>
    /// 万剑齐发发射剑时的声音
    /// </summary>
    public AudioSource ASwanjianqifa;
    /// <summary>
    /// 鹰击长空出现时的声音
    /// </summary>
    public AudioSource ASyingqigong;
    /// <summary>
    /// 斩杀出现时的声音
    /// </summary>
    public AudioSource ASzhansha;


    /// <summary>
    /// 怪物受击时的声音
    /// </summary>
    AudioSource ASgongjitexiao;
    /// <summary>
    /// 打到怪时AOE的效果
    /// </summary>
    AudioSource ASshejian;


    /// <summary>
    /// Holds the most recent instance to run Awake. Static callers get null through Instance before
    /// that, and a second instance replaces the first.
    /// </summary>
    public static AudioManager_Skill_Effects _audioManager_Skill_Effects;

    public static AudioManager_Skill_Effects Instance
    {
        get
        {
            return _audioManager_Skill_Effects;
        }
    }

    void Awake()
    {
        _audioManager_Skill_Effects = this;
        // Transform.Find looks only at direct children, so each of these names must match a child
        // carrying an AudioSource, or Awake stops before SetActive runs.
        ASbaibuchuanyang = transform.Find("baibuchuanyang").GetComponent<AudioSource>();
        ASfeidaoluanwu = transform.Find("feidaoluanwu").GetComponent<AudioSource>();
        ASgedang = transform.Find("gedang").GetComponent<AudioSource>();
        AShuixinyiji = transform.Find("huixinyiji").GetComponent<AudioSource>();
        ASjinulianshe = transform.Find("jinulianshe").GetComponent<AudioSource>();
        ASmeihuo = transform.Find("meihuo").GetComponent<AudioSource>();
        ASshenmiezhan = transform.Find("shenmiezhan").GetComponent<AudioSource>();
        AStiebushan = transform.Find("tiebushan").GetComponent<AudioSource>();
        ASwanjianqifa = transform.Find("wanjianqifa").GetComponent<AudioSource>();
        ASyingqigong = transform.Find("yingqigong").GetComponent<AudioSource>();
        ASzhansha = transform.Find("zhansha").GetComponent<AudioSource>();

        // These two have no public field and can be reached only through the "gongjitexiao" and
        // "shejian" cases in OnPlay.
        ASgongjitexiao = transform.Find("gongjitexiao").GetComponent<AudioSource>();
        ASshejian = transform.Find("shejian").GetComponent<AudioSource>();

        SetActive();
    }

    /// <summary>
    /// 设置声效是否开启
    /// </summary>
    public void SetActive()
    {
        // Only refreshes the flag. A sound already playing keeps playing when the preference turns
        // off, so Stop must be called separately.
        audioActive = UnityEngine.PlayerPrefs.GetString("yinxiao", "kai").Equals("kai") ? true : false;
    }

    /// <summary>
    /// 停止播放
    /// </summary>
    public void Stop()
    {
        // Halts the AudioSource on this object and on its active children, without touching
        // audioActive.
        foreach (AudioSource tmpAS in gameObject.GetComponentsInChildren<AudioSource>())
        {
            tmpAS.Stop();
        }
    }

    /// <summary>
    /// Takes the child name of the effect. For example, "gedang" plays ASgedang.
    /// </summary>
    public void OnPlay(string strNetAnalysis)
    {
        if (audioActive)
        {
            // Stopping everything first keeps at most one effect sounding. Calling "huixinyiji"
            // while "zhansha" is playing cuts "zhansha" off.
            foreach (AudioSource tmpAS in gameObject.GetComponentsInChildren<AudioSource>())
            {
                tmpAS.Stop();
            }
            // A name with no case here still stops the current effect and then plays nothing.
            switch (strNetAnalysis)
            {
                case "baibuchuanyang":
                    ASbaibuchuanyang.Play();
                    break;
                case "feidaoluanwu":
                    ASfeidaoluanwu.Play();
                    break;
                case "gedang":
                    ASgedang.Play();
                    break;
                case "huixinyiji":
                    AShuixinyiji.Play();
                    break;
                case "jinulianshe":
                    ASjinulianshe.Play();
                    break;
                case "meihuo":
                    ASmeihuo.Play();
                    break;
                case "shenmiezhan":
                    ASshenmiezhan.Play();
                    break;
                case "tiebushan":
                    AStiebushan.Play();
                    break;
                case "wanjianqifa":
                    ASwanjianqifa.Play();
                    break;
                case "yingqigong":
                    ASyingqigong.Play();
                    break;
                case "zhansha":
                    ASzhansha.Play();
                    break;
                case "gongjitexiao":
                    ASgongjitexiao.Play();
                    break;
                case "shejian":
                    ASshejian.Play();
                    break;
            }
        }
    }
}
#endregion
