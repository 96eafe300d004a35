/*
 * Scene controller for login. Each frame it reacts to GamePlayer's game state: it shows a failure
 * panel, requests start data, or moves to the newbie or main scene. StartGame sends the logon
 * request.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 登录脚本 游戏逻辑类 服务器分出的批解析类
/// </summary>
public class Login : GameLogic
{
    /// <summary>
    /// 设置登录的字典
    /// </summary>
    private System.Collections.Hashtable analysisTable;

    /// <summary>
    /// 登录失败Obj
    /// </summary>
    private GameObject denglushibai;

    #region Get/Set
    private GamePlayer gameplayer
    {
        get { return GamePlayer.Instance; }
    }
    #endregion

    /// <summary>
    /// Awake方法 创建的时候调用Awake方法——初始化
    /// </summary>
    protected override void Awake()
    {
        //Awake方法
        base.Awake();
        
    }

    /// <summary>
    /// 开始方法
    /// </summary>
    protected override void Start()
    {
        base.Start();
        AudioManager_Music.Instance.SinglePlay("main_interface_music");
    }

    /// <summary>
    /// Update方法 一直调用相应枚举
    /// </summary>
    protected override void Update()
    {
        //Update方法
        base.Update();
        switch (GamePlayer.Instance.gameState)
        {
            //如果在游戏状态中 登录失败——则新建登录失败界面
            case GameState.Error:
                // Created once. A destroyed panel compares equal to null, so it comes back while
                // the state stays Error.
                if (denglushibai == null)
                {
                    denglushibai = GUIUtils.LoadAndCloneUI("UIPrefabs/UIForDengLuShiBai");
                }
                break;
            case GameState.FinishLogin://表示登录完成了——用户数据全为新获取的数据
                // Runs every frame while the state stays FinishLogin. SendMsg refuses a duplicate
                // pending key, so only one Start request is in flight at a time. V_91 sends
                // nothing here.
                switch (VersionContral.versionName)
                {
                    case VersionName.V_360:
                        SendMsg(new UserManager.Start());
                        break;
                    case VersionName.V_91:
                        break;
                    case VersionName.V_Normal:
                        SendMsg(new UserManager.Start());
                        break;
                    case VersionName.V_Develop:
                        SendMsg(new UserManager.Start());
                        break;
                }
                break;
            case GameState.NewbieLogin://已经登陆新手引导
                SencesContral.Instance.LoadSence("NewbieLead", null, false);
                break;
            case GameState.FinishStart://完成游戏的登录 点击登陆按钮——》 场景切换成 主界面场景
                SencesContral.Instance.LoadSence("MyCountry", null, false);
                break;
        }
    }

    /// <summary>
    /// 登陆触发事件
    /// </summary>
    public void StartGame()
    {
        string nickName = GamePlayer.Instance.users.username;
        // Names over six characters are cut to their first five: "abcdefgh" becomes "abcde", while
        // a six-character name is kept whole. Only the nickname is shortened; the username is sent
        // in full.
        if (nickName.Length > 6)
        {
            nickName = nickName.Substring(0, 5);//替换名字
        }
        SendMsg(new UserManager.UserLogon(GamePlayer.Instance.users.username, GamePlayer.Instance.users.password,nickName));
    }
}
