/*
 * Drives the barrack's upgrade and training controls. Initialize splits the barrack status code
 * into an upgrade flag and a training flag. SendMsg shows or hides buttons by comparing stored
 * deadlines with Time.realtimeSinceStartup, then asks for the current status; the reply colors and
 * fills the requirement labels. Update then re-checks button states every frame, prints the
 * countdowns, and closes the whole UIForBarrack once a running timer has passed. The buttons
 * either send a RaiseLevel request, start training through the XunLian group, or open a UIForMsg
 * dialog for paying to speed up a wait.
 */
using UnityEngine;
using Barrack;

public class NormalGroupForBarrack : CLUIGroup
{
    protected override string sprites()
    {
        return "\n\t\tdengjipanding,\t\tdengjipanding,\t\tButton;\n\t\tjiaxushengji,\t\tjiaxushengji,\t\tButton;\n\t\tshengji,\t\t\tshengji,\t\t\tButton;\n\t\ttongbipanding,\t\ttongbipanding,\t\tButton;\n\t\txunlian,\t\t\txunlian,\t\t    Button;\n\t\txunlianjiasu,\t\txunlianjiasu,\t\tButton;\n\t\tlabel_dengjinum,\tlabel_dengjinum,\tLabel;\n\t\tlabel_tongbinum,\tlabel_tongbinum,\tLabel;\n\t\tlabel_shengqitime,\tlabel_shengqitime,\tLabel;\n\t\tlabel_zhuangtai,\tlabel_zhuangtai,\tLabel;\n\t\tlabel_dengjixuqiu,\tlabel_dengjixuqiu,\tLabel;\n\t\tlabel_tongbixuqiu,\tlabel_tongbixuqiu,\tLabel;\n\t\tlabel_lvmax,\t\tlabel_lvmax,\t\tLabel;\n\t\t";
    }

    protected override string resources()
    {
        return "\n\t\tItemResource,\tUIPrefabs/UIForConfirm,\tGroup;\n\t\t";
    }

    public override void Initialize()
    {
        // The status is read as two bits: 0 is idle, 1 is upgrading, 2 is training and any other
        // value is both. For example, status 3 sets both flags to 1. OnShengJi moves 0 to 1 and
        // anything else to 3, and UIForMsg's upgrade speed-up decrements it, so 3 becomes 2.
        if (GamePlayer.Instance.barrack.status == 0)
        {
            barrackStatusLvup = 0;
            barrackStatusTrain = 0;
        }
        else if (GamePlayer.Instance.barrack.status == 1)
        {
            barrackStatusLvup = 1;
            barrackStatusTrain = 0;
        }
        else if (GamePlayer.Instance.barrack.status == 2)
        {
            barrackStatusLvup = 0;
            barrackStatusTrain = 1;
        }
        else
        {
            barrackStatusLvup = 1;
            barrackStatusTrain = 1;
        }
        base.Initialize();
        InitButton();
    }
    /// <summary>
    /// Soldier count from the last GetCurStatus reply, shown in the training countdown text.
    /// </summary>
    private int getSol = 0;
    /// <summary>
    /// Set once a reply reports the maximum level, so that Update does not show shengji again when
    /// the upgrade timer ends.
    /// </summary>
    private bool lvMax = false;
    /// <summary>
    /// For both timer flags, 0 means not running, 1 means counting down and 2 means finished and
    /// already handled. This way Update logs and closes the panel only once per timer.
    /// </summary>
    private int barrackStatusLvup;
    private int barrackStatusTrain;

    void InitButton() {
        GetSprite<UIButton>("xunlian").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("xunlian").methodToInvoke = "OnXunLian";

        GetSprite<UIButton>("jiaxushengji").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jiaxushengji").methodToInvoke = "OnJiaXuShengJi";

        GetSprite<UIButton>("shengji").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shengji").methodToInvoke = "OnShengJi";

        GetSprite<UIButton>("xunlianjiasu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("xunlianjiasu").methodToInvoke = "OnXunLianJiaSu";
    }

    public void SendMsg()
    {
        // finish_time and cd_time are absolute deadlines on the realtimeSinceStartup clock, and
        // the +1 keeps a timer counted as running for one extra second. While a timer runs, its
        // start button is scaled to zero and its speed-up button to one.
        if (GamePlayer.Instance.barrack.finish_time + 1 > Time.realtimeSinceStartup)
        {
            GetSprite<UIButton>("xunlian").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("xunlianjiasu").transform.localScale = Vector3.one;
        }
        if (GamePlayer.Instance.barrack.cd_time + 1 > Time.realtimeSinceStartup)
        {
            GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.one;
        }
        ((MainForMyCountry)gamelogic).SendMsg(new Barrack.GetCurStatus(this));
    }

    public void RecvNetBarrack_GetCurStatus(Barrack.GetCurStatus netAnalysis)
    {
        // Flag 1 carries the upgrade requirements. Each requirement label turns Green or Hong by
        // comparing the player's current government level and coins against it, before those
        // global values are overwritten by the reply's curCoin and curLevel.
        if (netAnalysis.flag == 1)
        {
            if (GamePlayer.Instance.government.level >= netAnalysis.needLevel)
            {
                GetSprite<CLUILabel>("label_dengjinum").NormalColor = CLUILabel.Enum_NormalColor.Green;
            }
            else
            {
                GetSprite<CLUILabel>("label_dengjinum").NormalColor = CLUILabel.Enum_NormalColor.Hong;
            }
            if (GamePlayer.Instance.users.coin_num >= netAnalysis.needCoin)
            {
                GetSprite<CLUILabel>("label_tongbinum").NormalColor = CLUILabel.Enum_NormalColor.Green;
            }
            else
            {
                GetSprite<CLUILabel>("label_tongbinum").NormalColor = CLUILabel.Enum_NormalColor.Hong;
            }
            GamePlayer.Instance.barrack.needCoin = netAnalysis.needCoin;
            GamePlayer.Instance.barrack.needGovernmentLevel = netAnalysis.needLevel;
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            GamePlayer.Instance.government.level = netAnalysis.curLevel;
            // SetBarrackState reads the needCoin and needGovernmentLevel just stored, so it must
            // run after them.
            getSol = netAnalysis.getSol;
            SetBarrackState();
        }
        else if (netAnalysis.ismaxlevel == 1)
        {
            // Max-level reply: shows label_lvmax with a fixed notice, hides the requirement
            // labels, both judgment buttons and both upgrade buttons, and disables the two upgrade
            // buttons.
            getSol = netAnalysis.getSol;
            lvMax = true;
            GetSprite<SpriteText>("label_lvmax").transform.localScale = Vector3.one;
            GetSprite<SpriteText>("label_lvmax").Text = "该建筑物已满级，不可升级!";
            GetSprite<SpriteText>("label_dengjixuqiu").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("label_tongbixuqiu").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("label_tongbinum").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("label_dengjinum").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("dengjipanding").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("tongbipanding").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
            GetSprite<UIButton>("jiaxushengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
        else
        {
            // Any other reply only hides the max-level label.
            GetSprite<SpriteText>("label_lvmax").transform.localScale = Vector3.zero;
        }
    }

    public void SetBarrackState()
    {
        // Called by the status reply and every frame by Update, so the buttons follow coin and
        // level changes. dengjipanding and tongbipanding are enabled per requirement, while
        // shengji is enabled only when both hold. For example, level 5 against need 4 with coins
        // 900 against need 1000 leaves shengji disabled.
        GetSprite<SpriteText>("label_dengjinum").Text = GamePlayer.Instance.barrack.needGovernmentLevel.ToString();
        GetSprite<SpriteText>("label_tongbinum").Text = GamePlayer.Instance.barrack.needCoin.ToString();
        GetSprite<UIButton>("dengjipanding").SetControlState(GamePlayer.Instance.government.level >= GamePlayer.Instance.barrack.needGovernmentLevel ? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);
        GetSprite<UIButton>("tongbipanding").SetControlState(GamePlayer.Instance.users.coin_num >= GamePlayer.Instance.barrack.needCoin ? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);
        if (GamePlayer.Instance.users.coin_num >= GamePlayer.Instance.barrack.needCoin && GamePlayer.Instance.government.level >= GamePlayer.Instance.barrack.needGovernmentLevel)
        {
            GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
        else
        {
            GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
    }

    public void RecvNetBarrack_RaiseLevel(Barrack.RaiseLevel netAnalysis)
    {
        // On success, cd_time becomes needTime seconds from now; for example, needTime 600 at
        // realtime 100 gives 700. Coins update and the HUD on the UIMain-tagged object refreshes.
        // uiParent.uiParent reaches UIForBarrack because this group sits under the barrack item,
        // which sits under the panel.
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.barrack.cd_time = netAnalysis.needTime + Time.realtimeSinceStartup;
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            UIForBarrack uIForBarrack = (UIForBarrack)uiParent.uiParent;
            uIForBarrack.PClose();
        }
    }
    void Update()
    {
        // Runs every frame. It re-evaluates button enablement and, when status is 0, hides both
        // speed-up buttons before advancing the two timers.
        SetBarrackState();
        if (GamePlayer.Instance.barrack.status == 0)
        {
            GetSprite<UIButton>("xunlianjiasu").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.zero;
        }
        if (barrackStatusTrain == 1)
        {
            // While training runs, the label shows getSol and the remaining time, truncated to
            // whole seconds. When UIForMsg's training speed-up zeroes finish_time, this goes to
            // the else branch on the next frame. That branch sets the flag to 2, logs and closes
            // the panel.
            if (GamePlayer.Instance.barrack.finish_time + 1 > Time.realtimeSinceStartup)
            {
                GetSprite<SpriteText>("label_zhuangtai").Text = "正在招募" + getSol + "士兵   " + FormatTime((int)(GamePlayer.Instance.barrack.finish_time - Time.realtimeSinceStartup));
                GetSprite<UIButton>("xunlianjiasu").transform.localScale = Vector3.one;
            }
            else
            {
                barrackStatusTrain = 2;
                GMLog.CreatGMLog("可以收获您训练的士兵了!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
                UIForBarrack uIForBarrack = (UIForBarrack)uiParent.uiParent;
                uIForBarrack.PClose();

            }
        }
        if (barrackStatusLvup == 1)
        {
            // cd_time is zeroed by the upgrade speed-up reply in UIForMsg, which ends this
            // countdown on the next frame.
            if (GamePlayer.Instance.barrack.cd_time + 1 > Time.realtimeSinceStartup)
            {
                GetSprite<SpriteText>("label_shengqitime").Text = "升级中" + FormatTime((int)(GamePlayer.Instance.barrack.cd_time - Time.realtimeSinceStartup));
                GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.one;
            }
            else
            {
                barrackStatusLvup = 2;
                // shengji is shown again only if the barrack has not been reported at max level.
                if (!lvMax)
                {
                    GetSprite<UIButton>("shengji").transform.localScale = Vector3.one;
                }
                UIForBarrack uIForBarrack = (UIForBarrack)uiParent.uiParent;
                uIForBarrack.PClose();
            }
        }
    }

    string FormatTime(int time)
    {
        // Zero or negative seconds give 00:00:00. Otherwise the result is HH:MM:SS, with each part
        // padded to two digits and hours not capped. For example, 3725 gives 01:02:05 and 360000
        // gives 100:00:00.
        if (time <= 0)
        {
            return "00:00:00";
        }
        return (time / 3600 >= 10 ? (time / 3600).ToString() : "0" + (time / 3600).ToString()) + ":" +
        (time % 3600 / 60 >= 10 ? (time % 3600 / 60).ToString() : "0" + (time % 3600 / 60).ToString()) + ":" +
        (time % 60 >= 10 ? (time % 60).ToString() : "0" + (time % 60).ToString());
    }

    void OnXunLian()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // Training is started by the sibling XunLian group, which is reached through the shared
        // parent item.
        XunLianGroupForBarrack xunlian = uiParent.GetSprite<XunLianGroupForBarrack>("XunLian");
        xunlian.SendXunLianMsg();

    }

    void OnXunLianJiaSu()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // Both speed-up buttons load the same confirmation prefab under the name msg. The state
        // flag selects training (true) or upgrade (false) and is set before SetUIForMsg sends the
        // price request that depends on it.
        Load<UIForMsg>("ItemResource", "msg");
        GetSprite<UIForMsg>("msg").setMsgState(true);
        GetSprite<UIForMsg>("msg").Initialize();
        GetSprite<UIForMsg>("msg").SetUIForMsg();
    }

    void OnJiaXuShengJi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Load<UIForMsg>("ItemResource", "msg");
        GetSprite<UIForMsg>("msg").setMsgState(false);
        GetSprite<UIForMsg>("msg").Initialize();
        GetSprite<UIForMsg>("msg").SetUIForMsg();
    }

    void OnShengJi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        ((MainForMyCountry)gamelogic).SendMsg(new Barrack.RaiseLevel(this));
        // The status changes locally right after sending, without waiting for the reply. 0 becomes
        // 1 (upgrade only), and anything else becomes 3 (both); for example, training-only 2
        // becomes 3.
        if (GamePlayer.Instance.barrack.status == 0)
        {
            GamePlayer.Instance.barrack.status = 1;
        }
        else
        {
            GamePlayer.Instance.barrack.status = 3;
        }
    }
}
