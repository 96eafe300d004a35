/*
 * Startup scene: it plays the full-screen intro movie, keeps the screen from dimming, waits half a
 * second, resets the logo's scale and loads Login. As a GameLogic, it also polls network replies.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Logo脚本 播放游戏的Logo和视频
/// </summary>
public class Logo : GameLogic
{
    /// <summary>
    /// Start方法协同程序
    /// </summary>
    /// <returns></returns>
    IEnumerator Start()
    {
        //播放视频
        PlayAV();
        //永久屏幕常亮
        iPhoneSettings.screenCanDarken = false;
        //等0.5s
        yield return new WaitForSeconds(.5f);
        //设置大小
        GameObject.Find("UIForLogo").transform.localScale = Vector3.one;
        //加载场景
        SencesContral.Instance.LoadSence("Login", null, false);
    }

    private string fileInfo;
    public void PlayAV()
    {
        Handheld.PlayFullScreenMovie("hw.mp4", Color.black, FullScreenMovieControlMode.Hidden);
    }
}
