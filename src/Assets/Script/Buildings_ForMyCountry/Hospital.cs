/*
 * Drives the hospital on the map from GamePlayer.Instance.hospital, following the same pattern as
 * the folk house. Each Update reads the status, where bit 0 marks an upgrade and bit 1 a treatment
 * run, then manages the upgrade animation, shows the treatment countdown or the ready icon, and
 * requests fresh data once the upgrade cooldown has passed. Server replies go through the two
 * RecvNet methods, which update the shared record and clear the finished bit. A tap opens the
 * hospital panel, or sends a collect request once treatment has finished.
 */
using UnityEngine;

public class Hospital:BuildBaseForMyCountry
{
    /// <summary>
    /// Parent and child countdown labels found by path in Awake; both always receive the same text.
    /// </summary>
    private SpriteText Label;
    private SpriteText Label1;

    /// <summary>
    /// Cast to MainForMyCountry wherever it sends, so the object tagged Main must be of that type.
    /// </summary>
    public GameLogic gamelogic;

    /// <summary>
    /// Reloaded from hospital.status every Update; the 5 set when treatment ends holds only until
    /// then, and that is the value MouseTap checks.
    /// </summary>
    private int curHosState;
    public int curLVHospitalState = 0;
    public GameObject shengjidonghua = null;
    /// <summary>
    /// Level last written to the LV label; it starts at 0, and the label is rewritten only when
    /// hospital.level differs from the stored value.
    /// </summary>
    private int level;

    protected override void Awake()
    {
        base.Awake();
        gamelogic = GameObject.FindWithTag("Main").GetComponent<GameLogic>();
        curHosState = GamePlayer.Instance.hospital.status;
        Label = GameObject.Find("3DLabelCamera/YiGuan_product").GetComponent<SpriteText>();
        Label1 = GameObject.Find("3DLabelCamera/YiGuan_product/YiGuan_product").GetComponent<SpriteText>();
    }

    protected override void Start()
    {
        base.Start();

    }

    protected override void Update()
    {
        base.Update();
        // Status is read first so that the checks below and MouseTap see this frame's value.
        curHosState = GamePlayer.Instance.hospital.status;


        if (level != GamePlayer.Instance.hospital.level)
        {
            level = GamePlayer.Instance.hospital.level;
            GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiGuan").transform.GetComponent<SpriteText>().Text = "LV." + GamePlayer.Instance.hospital.level.ToString();
        }
        // Values 1 and 3, and anything above 3, count as bit 0 set, meaning an upgrade is in
        // progress.
        if (curHosState == 0)
        {
            curLVHospitalState = 0;
        }
        else if (curHosState == 1)
        {
            curLVHospitalState = 1;
        }
        else if (curHosState == 2)
        {
            curLVHospitalState = 0;
        }
        else
        {
            curLVHospitalState = 1;
        }

        // Add the animation once while upgrading. After cd_time plus one second, remove it and
        // request fresh data, which repeats each frame until the reply clears bit 0.
        if(curLVHospitalState == 1)
        {
            if (shengjidonghua == null)
            {
                shengjidonghua = ShengJiDongHuaManager.Instance.AddShengJiDongHua(this.gameObject);
            }

            if (GamePlayer.Instance.hospital.cd_time + 1 <= Time.realtimeSinceStartup)
            {
                curLVHospitalState = 0;
                if (shengjidonghua != null)
                {
                    ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(shengjidonghua);
                }
                mainLogic.SendMsg(new YiGuan.UpdateDataHospital(this));
            }
        }

        switch (curHosState)
        {
            case 1:   
                if (GamePlayer.Instance.hospital.cd_time + 1 <= Time.realtimeSinceStartup)
                {
                    //请求更新状态
                    ((MainForMyCountry)gamelogic).SendMsg(new YiGuan.UpdateDataHospital(this));
                }
                else
                {
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiguanIcon").transform.localScale = Vector3.zero;
                }
                break;
            // Treatment running: after finish_time, hide the countdown, show the ready icon and
            // set the local state to 5. Before that, show the remaining time, e.g. 90.7 seconds
            // left truncates to 90 and shows 00:01:30.
            case 2:
                if (GamePlayer.Instance.hospital.finish_time <= Time.realtimeSinceStartup)
                {
                    curHosState = 5;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiGuan_product").transform.localScale = Vector3.zero;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiGuan_product/YiGuan_product").transform.localScale = Vector3.zero;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiguanIcon").transform.localScale = Vector3.one;
                }
                else
                {
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiGuan_product").transform.localScale = Vector3.one;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiGuan_product/YiGuan_product").transform.localScale = Vector3.one;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiguanIcon").transform.localScale = Vector3.zero;
                    Label.Text = FormatTime((int)(GamePlayer.Instance.hospital.finish_time - Time.realtimeSinceStartup));
                    Label1.Text = FormatTime((int)(GamePlayer.Instance.hospital.finish_time - Time.realtimeSinceStartup));
                }
                break;
            // Both bits set: the labels behave as in case 2, plus a refresh request once the
            // upgrade cooldown passes.
            case 3:
                if (GamePlayer.Instance.hospital.finish_time <= Time.realtimeSinceStartup)
                {
                    curHosState = 5;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiguanIcon").transform.localScale = Vector3.one;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiGuan_product").transform.localScale = Vector3.zero;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiGuan_product/YiGuan_product").transform.localScale = Vector3.zero;
                }
                else
                {
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiguanIcon").transform.localScale = Vector3.zero;
                    Label.Text = FormatTime((int)(GamePlayer.Instance.hospital.finish_time - Time.realtimeSinceStartup));
                    Label1.Text = FormatTime((int)(GamePlayer.Instance.hospital.finish_time - Time.realtimeSinceStartup));
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiGuan_product").transform.localScale = Vector3.one;
                    GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiGuan_product/YiGuan_product").transform.localScale = Vector3.one;
                }
                if (GamePlayer.Instance.hospital.cd_time + 1 <= Time.realtimeSinceStartup)
                {
                    //处于可操作状态
                    //请求更新状态
                    ((MainForMyCountry)gamelogic).SendMsg(new YiGuan.UpdateDataHospital(this));
                }
                break;
            // Reached only when status itself is 5; it hides the labels and icon and moves to 6,
            // which does nothing.
            case 5:
                Label.transform.localScale = Vector3.zero;
                Label1.transform.localScale = Vector3.zero;
                curHosState = 6;
                GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiguanIcon").transform.localScale = Vector3.zero;
                break;
            case 6:
                break;
            case 0:
                GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiguanIcon").transform.localScale = Vector3.zero;
                break;
        }
    }

    /// <summary>
    /// On flag 1 this copies the hospital level, costs, government level and coins, then clears bit
    /// 0, e.g. status 3 becomes 2, so the treatment run carries on.
    /// </summary>
    public void RecvNetHospital_UpdateDataHospital(YiGuan.UpdateDataHospital netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.hospital.level = netAnalysis.curHospitalLevel;
            GamePlayer.Instance.hospital.needCoin = netAnalysis.needCoin;
            GamePlayer.Instance.hospital.needGovernmentLevel = netAnalysis.needLevel;
            GamePlayer.Instance.government.level = netAnalysis.curLevel;
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            GamePlayer.Instance.hospital.status &= ~1;
        }
    }

    /// <summary>
    /// On flag 1 this stores the soldier and injured counts, reports how many were treated,
    /// refreshes the main UI labels, hides the ready icon and clears bit 1.
    /// </summary>
    public void RecvNetHospital_AddQuantity(YiGuan.AddQuantity netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.sol_num = netAnalysis.curSol;
            GamePlayer.Instance.users.injured_num = netAnalysis.injured;
            GMLog.CreatGMLog("恭喜你，治疗了" + netAnalysis.quantity + "伤兵!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            GameObject.Find("3DLabelForMyCountry/3DLabelCamera/YiguanIcon").transform.localScale = Vector3.zero;
            GamePlayer.Instance.hospital.status &= ~2;
        }
    }

    protected override void MouseTap(Vector3 mousePosition)
    {
        base.MouseTap(mousePosition);
        // 5 means treatment finished on the last Update, so the tap collects; any other value
        // opens the hospital panel.
        if (curHosState != 5)
        {
            uiMain.OnHospital();
        }
        else
        {
            ((MainForMyCountry)gamelogic).SendMsg(new YiGuan.AddQuantity(this));
        }
    }

    /// <summary>
    /// Converts seconds to hh:mm:ss, two digits per field except for hours of 100 or more; 7384
    /// gives 02:03:04, and zero or less gives 00:00:00.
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
