/*
 * Drives the folk house's on-map display from the shared GamePlayer.Instance.house record. Each
 * Update reads its status, where bit 0 marks an upgrade and bit 1 a production run, then shows or
 * removes the upgrade animation, toggles the countdown labels and ready icon, and sends a refresh
 * request once the upgrade cooldown has passed. Server replies arrive through the two RecvNet
 * methods, which write the new values back into that shared record and clear the finished bit, so
 * the next Update sees the change. A tap either opens the house panel or, once the run has
 * finished, sends a collect request.
 */
using UnityEngine;

public class FolkHouse:BuildBaseForMyCountry
{
    /// <summary>
    /// Parent and child text labels that both get the same countdown text; they are looked up under
    /// 3DLabelCamera in Awake, so those objects must exist before this component wakes.
    /// </summary>
    private SpriteText Label;
    private SpriteText Label1;

    /// <summary>
    /// Cast to MainForMyCountry wherever it sends, so the object tagged Main must carry that type
    /// or the casts in Update and MouseTap throw.
    /// </summary>
    public GameLogic gamelogic;
    
    /// <summary>
    /// Working copy of house.status, reloaded every Update; the values 5 and 6 are only set locally
    /// and last until the next Update reads status again, which is the window in which MouseTap
    /// sees 5.
    /// </summary>
    private int curHouseState;
    /// <summary>
    /// 1 while status has bit 0 set (values 1 and 3, and anything above 3 through the else branch),
    /// otherwise 0.
    /// </summary>
    public int curLVHouseState = 0;
    public GameObject shengjidonghua = null;
    /// <summary>
    /// Level last written to the LV label; it starts at 0, so a house level of 0 never causes the
    /// first label write.
    /// </summary>
    private int level;

    protected override void Awake()
    {
        base.Awake();
        gamelogic = GameObject.FindWithTag("Main").GetComponent<GameLogic>();
        curHouseState = GamePlayer.Instance.house.status;
        Label = GameObject.Find("3DLabelCamera/MinJu_product").GetComponent<SpriteText>();
        Label1 = GameObject.Find("3DLabelCamera/MinJu_product/MinJu_product").GetComponent<SpriteText>();
    }

    protected override void Start()
    {
        base.Start();

    }

    protected override void Update()
    {
        base.Update();
        // Rewrite the LV label only on a change, e.g. a level moving from 0 to 3 writes "LV.3"
        // once rather than every frame.
        if (level != GamePlayer.Instance.house.level)
        {
            level = GamePlayer.Instance.house.level;
            GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinJu").transform.GetComponent<SpriteText>().Text = "LV." + GamePlayer.Instance.house.level.ToString();
        }

        curHouseState = GamePlayer.Instance.house.status;
        //首先处理升级状态
        if (curHouseState == 0)
        {
            curLVHouseState = 0;
        }
        else if (curHouseState == 1)
        {
            curLVHouseState = 1;
        }
        else if (curHouseState == 2)
        {
            curLVHouseState = 0;
        }
        else
        {
            curLVHouseState = 1;
        }

        if (curLVHouseState == 1)
        {
            // The null check attaches the upgrade animation only once, not again on every frame of
            // the upgrade.
            if (shengjidonghua == null)
            {
                shengjidonghua = ShengJiDongHuaManager.Instance.AddShengJiDongHua(this.gameObject);
            }

            // cd_time is compared against Time.realtimeSinceStartup, so it is an absolute time on
            // that clock; the +1 waits one extra second past it, e.g. cd_time 120.0 first
            // qualifies at 121.0.
            if(GamePlayer.Instance.house.cd_time + 1 <= Time.realtimeSinceStartup)
            {
                curLVHouseState = 0;
                if (shengjidonghua != null)
                {
                    ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(shengjidonghua);
                }
                // This request repeats on every frame the condition holds, until the reply clears
                // bit 0 of status.
                mainLogic.SendMsg(new House.UpdateDataHouse(this));
            }
        }

        //在来处理产出状态
        switch (curHouseState)
        {
            // Upgrade only: once the cooldown has passed this sends the same request as the block
            // above; until then it keeps the ready icon hidden.
            case 1:
                if (GamePlayer.Instance.house.cd_time + 1 <= Time.realtimeSinceStartup)
                {
                    //处于升级状态但未刷新查询状态
                    //请求更新状态
                    ((MainForMyCountry)gamelogic).SendMsg(new House.UpdateDataHouse(this));
                }
                else
                {
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinjuIcon").transform.localScale = Vector3.zero;
                }
                break;
            // Production running: once finish_time passes, hide the countdowns, show the ready
            // icon and set the local state to 5 so a tap collects; before that, refresh the
            // countdown text each frame.
            case 2:
                if (GamePlayer.Instance.house.finish_time <= Time.realtimeSinceStartup)
                {
                    curHouseState = 5;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinJu_product").transform.localScale = Vector3.zero;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinJu_product/MinJu_product").transform.localScale = Vector3.zero;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinjuIcon").transform.localScale = Vector3.one;
                }
                else
                {
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinJu_product").transform.localScale = Vector3.one;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinJu_product/MinJu_product").transform.localScale = Vector3.one;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinjuIcon").transform.localScale = Vector3.zero;
                    Label.Text = FormatTime((int)(GamePlayer.Instance.house.finish_time - Time.realtimeSinceStartup));
                    Label1.Text = FormatTime((int)(GamePlayer.Instance.house.finish_time - Time.realtimeSinceStartup));
                }
                break;
            // Upgrade and production together: the same label handling as case 2, plus the refresh
            // request once the upgrade cooldown has passed.
            case 3:
                if (GamePlayer.Instance.house.finish_time <= Time.realtimeSinceStartup)
                {
                    curHouseState = 5;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinjuIcon").transform.localScale = Vector3.one;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinJu_product").transform.localScale = Vector3.zero;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinJu_product/MinJu_product").transform.localScale = Vector3.zero;
                }
                else
                {
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinjuIcon").transform.localScale = Vector3.zero;
                    Label.Text = FormatTime((int)(GamePlayer.Instance.house.finish_time - Time.realtimeSinceStartup));
                    Label1.Text = FormatTime((int)(GamePlayer.Instance.house.finish_time - Time.realtimeSinceStartup));
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinJu_product").transform.localScale = Vector3.one;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinJu_product/MinJu_product").transform.localScale = Vector3.one;
                }
                if (GamePlayer.Instance.house.cd_time + 1 <= Time.realtimeSinceStartup)
                {
                    //处于可操作状态
                    //请求更新状态
                    ((MainForMyCountry)gamelogic).SendMsg(new House.UpdateDataHouse(this));
                }
                break;
            // Reached only when status itself reads 5, because the 5 set in cases 2 and 3 is
            // replaced on the next Update; it hides both labels and the icon, then moves to 6,
            // which does nothing.
            case 5:
                Label.transform.localScale = Vector3.zero;
                Label1.transform.localScale = Vector3.zero;
                curHouseState = 6;
                GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinjuIcon").transform.localScale = Vector3.zero;
                break;
            case 6:
                break;
            case 0:
                GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinjuIcon").transform.localScale = Vector3.zero;
                
                break;
        }
    }

    /// <summary>
    /// Handles the upgrade refresh reply, and a flag other than 1 changes nothing. On success it
    /// copies the house level, costs, government level and coin total, then clears bit 0 so Update
    /// stops the upgrade handling, e.g. status 3 becomes 2.
    /// </summary>
    public void RecvNetHouse_UpdateDataHouse(House.UpdateDataHouse netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.house.level = netAnalysis.curHouseLevel;
            GamePlayer.Instance.house.needCoin = netAnalysis.needCoin;
            GamePlayer.Instance.house.needGovernmentLevel = netAnalysis.needLevel;
            GamePlayer.Instance.government.level = netAnalysis.curLevel;
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            GamePlayer.Instance.house.status &= ~ 1;
        }
    }

    /// <summary>
    /// Handles the collect reply on flag 1: it reports the population gained, stores the new
    /// population, refreshes the main UI labels, hides the ready icon and clears bit 1, e.g. status
    /// 2 becomes 0.
    /// </summary>
    public void RecvNetHouse_AddQuantity(House.AddQuantity netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GMLog.CreatGMLog("恭喜你，获得了" + netAnalysis.quantity + "人口\t!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            GamePlayer.Instance.users.pop_num = netAnalysis.curPop;
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            GameObject.Find("3DLabelForMyCountry/3DLabelCamera/MinjuIcon").transform.localScale = Vector3.zero;
            GamePlayer.Instance.house.status &= ~ 2;
        }
    }

    protected override void MouseTap(Vector3 mousePosition)
    {
        base.MouseTap(mousePosition);
        // 5 means production finished on the last Update; any other value opens the house panel.
        if (curHouseState != 5)
        {
            uiMain.OnHouse();
        }
        else
        {
            ((MainForMyCountry)gamelogic).SendMsg(new House.AddQuantity(this));
        }
        
    }

    /// <summary>
    /// Formats seconds as hh:mm:ss with two-digit padding, e.g. 3725 gives 01:02:05, while zero or
    /// negative input gives 00:00:00. Hours of 100 or more print in full, so 360000 gives
    /// 100:00:00.
    /// </summary>
    private string FormatTime(int time)
    {
        if (time <= 0)
        {
            return "00:00:00";
        }

        return (time / 3600 >= 10 ? (time / 3600).ToString() : "0" + (time / 3600)) + ":"
                + (time % 3600 / 60 >= 10 ? (time % 3600 / 60).ToString() : "0" + (time % 3600 / 60)) + ":"
                + (time % 60 >= 10 ? (time % 60).ToString() : "0" + (time % 60));
    }

}
