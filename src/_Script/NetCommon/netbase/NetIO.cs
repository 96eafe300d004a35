/*
 * Base class for every HTTP message: each subclass supplies url and allparams, and Analysis
 * receives the NetIO holding the reply. Because ReadJsonValue is handed the message object, the
 * shared properties declared here can be filled by any reply. Most of their setters write to
 * GamePlayer.Instance and refresh the matching UI along the way. urlbase and commonurl are static,
 * so when one message changes urlbase, every later urlbase-relative message is redirected.
 */
using System.Security.Cryptography;
using UnityEngine;
using WebSocket4Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// 数据请求基类
/// </summary>
public abstract class NetDataAnalysisBase
{
    protected NetDataAnalysisBase() { }

    /// <summary>
    /// Evaluated once, when this type is first used, from whatever GamePlayer.Instance holds at
    /// that moment. CheckUser and UserLogin overwrite it later.
    /// </summary>
    public static string urlbase = "http://" + GamePlayer.Instance.serverIP + ":" + GamePlayer.Instance.serverPort;
    public static string commonurl = "http://login.example:8500";
    protected int _flag;
    /// <summary>
    /// AnalysisCheck treats flag 0 as a failed reply, while UserLogin tests for 1 as success.
    /// </summary>
    public int flag { get { return _flag; } set { _flag = value; } }
    /// <summary>
    /// 错误提示
    /// </summary>
    protected string _reason = string.Empty;
    public string reason { get { return _reason; } set { _reason = value; } }
    /// <summary>
    /// 请求的URL
    /// </summary>
    public abstract string url { get; }
    /// <summary>
    /// 发送消息的Body
    /// </summary>
    public abstract string[] allparams { get; }

    public int user_curExp    //当前经验值
    {
        get { return GamePlayer.Instance.users.exp; }
        set
        {
            GamePlayer.Instance.users.exp = value;
            SetJingYanPro();
        }
    }
    /// <summary>
    /// user_maxEXP and user_maxExp both write exp_need and refresh the experience bar, so whichever
    /// one is assigned ends up in the same field.
    /// </summary>
    public int user_maxEXP   //当前等级升级需要经验值
    {
        get { return GamePlayer.Instance.users.exp_need; }
        set
        {
            GamePlayer.Instance.users.exp_need = value;
            SetJingYanPro();
        }
    }
    public int user_maxExp   //当前等级升级需要经验值
    {
        get { return GamePlayer.Instance.users.exp_need; }
        set
        {
            GamePlayer.Instance.users.exp_need = value;
            SetJingYanPro();
        }
    }
    private void SetJingYanPro()
    {
        GameObject ui = GameObject.FindWithTag("UIMain");
        if (ui != null)
        {
            UIMainForMyCountry uIMain = ui.GetComponent<UIMainForMyCountry>();
            if (uIMain != null)
            {
                MianbanGroupForMyCountry mainScript = uIMain.GetSprite<MianbanGroupForMyCountry>("mianbanGroup");
                mainScript.SetJY();
            }
        }
    }

    public int missionStatus    //是否有每日任务
    {
        get
        {
            return GamePlayer.Instance.users.missionStatus;
        }
        // Only 1 and -1 are acted on. 1 stores the value and shows the daily-task marker at scale
        // one; -1 stores it and hides the marker at scale zero. Any other value leaves the stored
        // status unchanged.
        set
        {
            GameObject daliyTip = GameObject.Find("UIMainForMyCountry/DownGroup/renwu/tanhao");
            if (value == 1)
            {
                GamePlayer.Instance.users.missionStatus = value;
                if (daliyTip != null)
                {
                    daliyTip.transform.localScale = Vector3.one;
                    GamePlayer.Instance.users.missionStatus = 1;
                }
                else
                {
                    GamePlayer.Instance.users.missionStatus = 1;
                }

            }
            if (value == -1)
            {
                GamePlayer.Instance.users.missionStatus = value;
                if (daliyTip != null)
                {
                    daliyTip.transform.localScale = Vector3.zero;
                    GamePlayer.Instance.users.missionStatus = -1;
                }
                else
                {
                    GamePlayer.Instance.users.missionStatus = -1;
                }
            }
        }
    }   //是否有每日任务

    public int cmStatus
    {
        get { return GamePlayer.Instance.users.cmStatus; }
        // Every value is stored, but only 1 touches the UI, making the marker visible; no value
        // hides it here.
        set
        {
            GamePlayer.Instance.users.cmStatus = value;
            if (value == 1)
            {
                GameObject meiyiri = GameObject.Find("UIForMain/UIPanelManager/UIMainForMyCountry/richang"
                    + "/tanhao");
                if (meiyiri != null)
                {
                    meiyiri.transform.localScale = Vector3.one;
                }
            }
        }
    }//是否有每月任务

    public int levelLocked { get; set; }    //当前等级是否是锁定摊的

    /// <summary>
    /// 错误信息
    /// </summary>
    private NetErrorMsg _errorMsg;
    public NetErrorMsg errorMsg
    {
        // Created on first read, so AnalysisCheck can read dis_type even when the reply carries no
        // error object.
        get
        {
            if (_errorMsg == null)
            {
                _errorMsg = new NetErrorMsg();
            }
            return _errorMsg;
        }
        set { _errorMsg = value; }
    }
    public int user_curLevel   //角色当前等级
    {
        get { return GamePlayer.Instance.users.level; }
        set
        {
            // Everything below runs only when the level actually changes, so a reply repeating the
            // current level triggers no UI work and no request.
            if (GamePlayer.Instance.users.level != value)
            {
                GamePlayer.Instance.users.level = value;
                GameObject ui = GameObject.FindWithTag("UIMain");
                if (ui != null)
                {
                    UIMainForMyCountry uIMain = ui.GetComponent<UIMainForMyCountry>();
                    if (uIMain != null)
                        uIMain.SetLabel();

                    if (CheckHelper())
                    {
                        uIMain.LoadHelper();
                    }
                }
                else
                {
                    // Without the main UI, the helper is not loaded; instead a 1 is written to
                    // PlayerPrefs under Helper_ plus the user id.
                    if (CheckHelper())
                    {
                        PlayerPrefs.SetInt("Helper_" + GamePlayer.Instance.users.id, 1);
                    }
                }

                //更新提示
                GMLog.Instance.CreatShengJiTiShi();

                GameLogic mainlogic = GameObject.FindWithTag("Main").GetComponentInChildren<GameLogic>();
                mainlogic.SendMsg(new NetNewbie.Getfish());
            }
        }
    }

    /// <summary>
    /// These are ascending level thresholds. PlayerPrefs key HelperIndex_ plus the user id
    /// remembers which threshold comes next.
    /// </summary>
    int[] helperLevels = new int[] { 10, 11, 20, 22, 24, 25, 30, 32, 33, 40 };
    protected bool CheckHelper()
    {
        int index = PlayerPrefs.GetInt("HelperIndex_" + GamePlayer.Instance.users.id, 0);

        // Returns true once per crossed threshold and moves the stored index to the first
        // threshold above the current level, so skipping several thresholds still yields only one
        // true. Example: index 0 at level 21 passes 10, and the first entry above 21 is 22 at
        // position 5, so 5 is stored. Level 22 then stores 6, and level 23 returns false because
        // entry 6 is 24. At level 40 or above the index becomes 10 and later calls return false.
        if (index < helperLevels.Length && GamePlayer.Instance.users.level >= helperLevels[index])
        {
            for (int i = 0; i < helperLevels.Length; i++)
            {
                if (GamePlayer.Instance.users.level < helperLevels[i])
                {
                    PlayerPrefs.SetInt("HelperIndex_" + GamePlayer.Instance.users.id, i);
                    return true;
                }
            }
            PlayerPrefs.SetInt("HelperIndex_" + GamePlayer.Instance.users.id, helperLevels.Length);
            return true;
        }
        return false;
    }

    public int user_curCamp    //阵营
    {
        get { return GamePlayer.Instance.users.camp; }
        set
        {
            // Only a changed camp is stored, and it is shown through SetZhenYing when the main UI
            // is present.
            if (GamePlayer.Instance.users.camp != value)
            {
                GamePlayer.Instance.users.camp = value;
                GameObject ui = GameObject.FindWithTag("UIMain");
                if (ui != null)
                {
                    UIMainForMyCountry uIMain = ui.GetComponent<UIMainForMyCountry>();
                    if (uIMain != null)
                        uIMain.SetZhenYing();
                }
            }
        }
    }

    public void AnalysisCheck()
    {
        // Does nothing when flag is non-zero. dis_type 1 clones the UIForErrorMsg prefab and
        // passes it descr through SetLabel. dis_type 2 logs descr with
        // CLUILabel.Enum_NormalColor.baise, and 3 logs it with Hong. Any other value, including
        // the default -1, shows nothing.
        if (flag == 0)
        {
            switch (errorMsg.dis_type)
            {
                case 1:
                    GameObject tmpObj = GUIUtils.LoadAndCloneUI("UIPrefabs/UIForErrorMsg");
                    tmpObj.SendMessage("SetLabel", errorMsg.descr);
                    break;
                case 2:
                    GMLog.CreatGMLog(errorMsg.descr, CLUILabel.Enum_NormalColor.baise, 0.2f);
                    break;
                case 3:
                    GMLog.CreatGMLog(errorMsg.descr, CLUILabel.Enum_NormalColor.Hong, 0.2f);
                    break;
            }
        }
    }

    /// <summary>
    /// 解析当前data并执行相应操作
    /// </summary>
    public abstract bool Analysis(NetIO nio);

    /// <summary>
    /// 错误提示
    /// </summary>
    public class NetErrorMsg
    {
        public NetErrorMsg()
        {
            dis_type = -1;
            descr = string.Empty;
        }
        public int dis_type { get; set; }
        public string descr { get; set; }
    }
}
