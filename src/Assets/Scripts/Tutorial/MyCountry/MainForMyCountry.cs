/*
 * Controller for the MyCountry scene that also keeps military orders refreshed. order_recover_left
 * holds an absolute realtime stamp. Once the current time is more than a second past it, one
 * AddOrder request is sent, and further requests wait for its reply.
 */
using UnityEngine;

/// <summary>
/// 己方枫景界面 游戏管理类
/// </summary>
public class MainForMyCountry : GameLogic
{



    private bool isWaitJunLingMsg;



    protected override void Awake()
    {
        if (GamePlayer.Instance.gameState == GameState.Error)
        {
            Application.LoadLevel("Login");
        }
        base.Awake();
        //初始化主界面UI
        GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().Initialize();
        isWaitJunLingMsg = false;
    }

    protected override void Start()
    {
        base.Start();
    }

    protected override void Update()
    {
        base.Update();
        //军令恢复时间到了则请求刷新军令
        if (GamePlayer.Instance.order_recover_left + 1 < Time.realtimeSinceStartup && !isWaitJunLingMsg)
        {

            isWaitJunLingMsg = true;
            SendMsg(new NetJunLing.AddOrder(this));
        }
    }



    /// <summary>
    /// 接收到游戏解析 server分出的批解析
    /// </summary>
    /// <param name="netAnalysis"></param>
    public void RecvAddOrder(NetJunLing.AddOrder netAnalysis)
    {
        //表示信息刷新
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.order_num = netAnalysis.curOrder;
            // Turns the server's remaining seconds into a timestamp: 60 received at realtime 100
            // stores 160, so the next request goes out after 161.
            GamePlayer.Instance.order_recover_left = netAnalysis.order_recover_left + Time.realtimeSinceStartup;
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
        }
        else if (netAnalysis.reason.Equals("0"))
        {
            GamePlayer.Instance.order_recover_left = Time.realtimeSinceStartup + netAnalysis.order_recover_left;
        }
        // Cleared on every reply. If neither branch ran, the stamp is unchanged and a new request
        // follows on the next frame.
        isWaitJunLingMsg = false;
    }
}
