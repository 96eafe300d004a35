/*
 * Base controller for a scene. Each frame it takes at most one reply from NetMessage and hands it
 * to the analysis object that SendMsg registered under the same key. It then applies any pending
 * head images and checks the Escape key. Pending requests live in a dictionary on
 * GamePlayer.Instance that every GameLogic subclass shares, and a loading icon stays up while that
 * dictionary is non-empty.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 管理当前场景游戏的控制类
/// </summary>
public class GameLogic : MonoBehaviour
{
    public CLUIBase mainUIscript;

    private GameObject loadingIconGO;

    private NetIO nio;

    protected Dictionary<string,NetDataAnalysisBase> analysisDict
    {
        get 
        {
            return GamePlayer.Instance.analysisDict;
        }
        set 
        {
            GamePlayer.Instance.analysisDict = value;
        }
    }

    protected virtual void Awake()
    {
        loadingIconGO = null;
        if (mainUIscript != null)
        {
            //初始化UI
            mainUIscript.Initialize();
        }
    }

    protected virtual void Start(){  }

    /// <summary>
    /// 接受主线程传递的数据包
    /// </summary>
    protected virtual void Update()
    {
        RecvMsg();
        CheckHeadList();
        CheckStreamList();
        AndroidEscapeUpdate();
    }

    /// <summary>
    /// 接受一个线程方法，input.signal 或者协议号进行解析
    /// </summary>
    protected void RecvMsg()
    {
        //从消息队列中解析消息
        nio = NetMessage.Instance.ReceiveMessage();
        if (nio != null)
        {
            NetMessage.Instance.RecvMsgCallBack(true);
            //在列表中获得解析方法 调用解析方法 传参 解析字符串
            NetDataAnalysisBase analysis = analysisDict[nio.key];
            //在列表中移除解析方法
            analysisDict.Remove(nio.key);
            //判断返回包里面是否为空 解析传过来的字符串数据
            if (nio.msg.Equals(string.Empty))
            {
                NetMessage.Instance.session = null;
                GamePlayer.Instance.gameState = GameState.Error;
                //分情况测试
                if (!Application.loadedLevelName.Equals("Login"))
                {
                    GUIUtils.LoadAndCloneUI("UIPrefabs/UIForChongXinLianJie");
                }
            }
            else
            {
                if (VersionContral.versionName == VersionName.V_Normal)
                {
                    Debug.Log(analysis.GetType().Name + nio.msg);
                }
                analysis.Analysis(nio);
            }
        }
        //如果解析方法列表中的数量为空 并且加载图标不为空
        if (analysisDict.Count == 0 && loadingIconGO != null)
        {
            Destroy(loadingIconGO);
            loadingIconGO = null;
        }
    }

    /// <summary>
    /// 发送数据
    /// 网络层不能调用管理层 所以一定在游戏中管理主线程调用解析方法
    /// </summary>
    /// <param name="analysis"></param>
    public bool SendMsg(NetDataAnalysisBase analysis)
    {
        NetIO ni = new NetIO(analysis.url);
        foreach (string param in analysis.allparams)
        {
            ni.AddParam(param);
        }
        // The key is the url, a question mark, then the accumulated parameter text, so two
        // requests with the same url and parameters share a key.
        ni.key = ni.url + "?" + ni.msg;
        // While a request with this key is pending, a repeat call sends nothing and returns false,
        // so callers can call SendMsg every frame and still have one request in flight.
        if (!analysisDict.ContainsKey(ni.key))
        {
            analysisDict.Add(ni.key, analysis);
            if (VersionContral.versionName == VersionName.V_Normal)
            {
                Debug.Log("SendMsg: " + ni.key);
            }
            NetMessage.Instance.Send(ni);
            if (loadingIconGO == null)
            {
                loadingIconGO = GUIUtils.LoadAndCloneUI("UIPrefabs/LodingIcon");
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// 安卓退出
    /// </summary>
    private void AndroidEscapeUpdate()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && !GamePlayer.Instance.hadTuiChuYouXiPanel)
        {
            GameObject go = GUIUtils.LoadAndCloneUI("UIPrefabs/UIForConfirm", GameObject.FindWithTag("UIParent").transform);
            go.transform.position += new Vector3(0, 0, 3);
            go.AddComponent<UIForTuiChuYouXi>().Initialize();
        }
    }

    private void CheckHeadList()
    {
        GUIUtils.HeadAsyncClass hac = GamePlayer.Instance.GetHeadClass();
        // Equals(null) also catches a button whose Unity object has been destroyed while the C#
        // reference still exists.
        if (hac != null && hac.Btn_Head != null && !hac.Btn_Head.Equals(null))
        {
            // LoadImage resizes the texture to the decoded image's size. The file at picPath is
            // read synchronously on the main thread.
            Texture2D tex2D = new Texture2D(0, 0);
            tex2D.LoadImage(System.IO.File.ReadAllBytes(hac.picPath));
            hac.Btn_Head.GetComponent<UIButton>().SetTexture(tex2D);
        }
    }

    private void CheckStreamList()
    {
        GUIUtils.StreamAsyncClass hac = GamePlayer.Instance.GetStreamClass();
        if (hac != null && hac.Btn_Head != null && !hac.Btn_Head.Equals(null))
        {
            Texture2D tex2D = new Texture2D(0, 0);
            tex2D.LoadImage(hac.picBytes);
            hac.Btn_Head.GetComponent<UIButton>().SetTexture(tex2D);
        }
    }
}
