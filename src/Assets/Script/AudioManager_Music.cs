/*
 * Plays background music from five child AudioSources, either one track at a time or as a queue
 * that Update advances. Awake binds the sources by child name and reads the on/off preference, and
 * SinglePlay and QueuePlay pick sources by the same names through GetAudioSrouce. curPlaySource
 * keeps the last started track so SetActive can start it again when music is switched back on. The
 * queue moves forward only while playState is QueuePlay, one entry each time the current queued
 * source stops playing. Stop leaves playState as it is.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

#region 声音相关
/// <summary>
/// 声音播放管理
/// 音乐
/// </summary>
public class AudioManager_Music : MonoBehaviour
{
    /// <summary>
    /// AudioSource的播放状态
    /// </summary>
    public enum PlayState
    {
        /// <summary>
        /// 单播
        /// </summary>
        SinglePlay,
        /// <summary>
        /// 队列播放,按顺序播放队列，此时无法插入播放进行
        /// </summary>
        QueuePlay,
        /// <summary>
        /// 不播放
        /// </summary>
        NotPlay,
        /// <summary>
        /// 待播放
        /// </summary>
        WaitPlay
    }
    /// <summary>
    /// Starts at SinglePlay, the enum's first value. Update acts only on QueuePlay, and an emptied
    /// queue moves it to WaitPlay.
    /// </summary>
    PlayState playState;

    /// <summary>
    /// While false, tracks are still chosen and queued but not started.
    /// </summary>
    bool audioActive;//声效是否开启

    /*
     action_music                                                     #战斗中背景音乐
     action_start_music                                               #战斗开始时的背景音乐
     lose_music                                                       #战斗失败时的音乐
     main_interface_music                                             #除战斗外的背景音乐
     win_music                                                        #战斗胜利时的音乐
     */

    /// <summary>
    ///战斗中背景音乐
    /// </summary>
    public AudioSource ASaction_music;
    /// <summary>
    /// 战斗开始时的背景音乐
    /// </summary>
    public AudioSource ASaction_start_music;
    /// <summary>
    /// 战斗失败时的音乐
    /// </summary>
    public AudioSource ASlose_music;
    /// <summary>
    /// 除战斗外的背景音乐
    /// </summary>
    public AudioSource ASmain_interface_music;
    /// <summary>
    /// 战斗胜利时的音乐
    /// </summary>
    public AudioSource ASwin_music;

    #region 队列播放模式下的数据信息

    /// <summary>
    /// 队列播放模式下的待播放队列
    /// </summary>
    List<AudioSource> audioSourceQueue;

    /// <summary>
    /// 队列播放模式当中的正在播放的AduioSource
    /// </summary>
    AudioSource curAudioSourceInQueue;

    #endregion

    /// <summary>
    /// 当前正在播放的AudioSource
    /// </summary>
    AudioSource curPlaySource;

    /// <summary>
    /// Awake sets this to the latest instance, so Instance returns null until an Awake has run.
    /// </summary>
    public static AudioManager_Music _audioManager_Music;

    public static AudioManager_Music Instance
    {
        get
        {
            return _audioManager_Music;
        }
    }

    void Awake()
    {
        _audioManager_Music = this;
        audioSourceQueue = new List<AudioSource>();
        // Transform.Find without a path searches only direct children, so each of these five names
        // must match a child that holds an AudioSource.
        ASaction_music = transform.Find("action_music").GetComponent<AudioSource>();
        ASaction_start_music = transform.Find("action_start_music").GetComponent<AudioSource>();
        ASlose_music = transform.Find("lose_music").GetComponent<AudioSource>();
        ASmain_interface_music = transform.Find("main_interface_music").GetComponent<AudioSource>();
        ASwin_music = transform.Find("win_music").GetComponent<AudioSource>();

        SetActive();
    }

    /// <summary>
    /// 设置声效是否开启
    /// </summary>
    public void SetActive()
    {
        // A missing key defaults to "kai", so music is on unless "yinyue" was saved as some other
        // string.
        audioActive = UnityEngine.PlayerPrefs.GetString("yinyue", "kai").Equals("kai") ? true : false;
        if (!audioActive)
        {
            Stop();
        }
        else
        {
            // Starts again the track last chosen by SinglePlay or taken from the queue. If no
            // track has been chosen yet, nothing plays.
            if (curPlaySource != null)
                curPlaySource.Play();
        }
    }

    /// <summary>
    /// 单播
    /// </summary>
    /// <param name="strNetAnalysis">声源名字</param>
    public void SinglePlay(string strNetAnalysis)
    {
        // Stops all child sources first, but queued entries stay in the list and start again once
        // QueuePlay switches the state back.
        Stop();
        playState = PlayState.SinglePlay;
        // This is null for any name outside the five in GetAudioSrouce.
        curPlaySource = GetAudioSrouce(strNetAnalysis);
        if (audioActive)
            curPlaySource.Play();
    }

    /// <summary>
    /// 停止播放
    /// </summary>
    public void Stop()
    {
        foreach (AudioSource tmpAS in gameObject.GetComponentsInChildren<AudioSource>())
        {
            tmpAS.Stop();
        }
    }

    /// <summary>
    /// 队列播放
    /// </summary>
    /// <param name="asname"></param>
    public void QueuePlay(string asname)
    {
        // Only appends the track and switches to queue mode. Nothing starts until the next Update
        // runs CheckAudioSourceQueuePlay.
        AddAudioSourceQueque(GetAudioSrouce(asname));
    }

    private AudioSource GetAudioSrouce(string asname)
    {
        switch (asname)
        {
            case "action_music":
                return ASaction_music;
            case "action_start_music":
                return ASaction_start_music;
            case "lose_music":
                return ASlose_music;
            case "main_interface_music":
                return ASmain_interface_music;
            case "win_music":
                return ASwin_music;
            default:
                return null;
        }
    }

    /// <summary>
    /// 更新带播放队列，当正在播放的声源没有播放完时，切换其他播放的话，会出现截断播放的情况，就是说播放了一半
    /// </summary>
    void Update()
    {
        switch (playState)
        {
            case PlayState.QueuePlay:
                CheckAudioSourceQueuePlay();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 队列播放检测
    /// </summary>
    void CheckAudioSourceQueuePlay()
    {
        // A muted source never reports isPlaying, so while audioActive is false each Update drops
        // one entry silently. For example, three queued tracks are gone after three frames.
        if (curAudioSourceInQueue != null && curAudioSourceInQueue.isPlaying)
            return;

        if (audioSourceQueue.Count > 0)
        {
            curAudioSourceInQueue = audioSourceQueue[0];
            curPlaySource = curAudioSourceInQueue;
            if (audioActive)
                curAudioSourceInQueue.Play();
            audioSourceQueue.RemoveAt(0);
        }
        else
        {
            curAudioSourceInQueue = null;
            // Update stays idle until QueuePlay adds another entry.
            playState = PlayState.WaitPlay;
        }
    }

    void AddAudioSourceQueque(AudioSource _as)
    {
        // A track started by SinglePlay is not stopped, so the first queued track can start
        // alongside it on the next Update.
        playState = PlayState.QueuePlay;
        audioSourceQueue.Add(_as);
    }
}
#endregion
