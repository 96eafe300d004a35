/*
 * Runs the strategy upgrade screen. UIForStrategy requests strategy data on Initialize and hands
 * the reply to ListForStrategy, which builds one SkillForStrategy card per strategy. Clicking a
 * card's icon sends an upgrade query, and a successful reply opens UIForStrategyQuerenGroup, whose
 * yes button calls back into the card to send the raise request. A successful raise records the
 * cooldown end on GamePlayer and makes the list disable every icon. UIForStrategy's Update shows
 * the remaining time from that shared value.
 */
using UnityEngine;
using System;

public class ListForStrategy : CLUIList
{
    /// <summary>
    /// Number of cards built by the last SetList; SetChildrenGroupState walks exactly this many
    /// new+index keys.
    /// </summary>
    private int nListLenth;

    protected override string sprites()
    {
        return string.Empty;
    }

    protected override string resources()
    {
        return
        @"
		SkillForStrategy,	UIPrefabs/UIForStrategy/SkillForStrategy,	Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        xCountForEachContainer = 4;
        yCountForEachContainer = 2;
    }

    public void SetList(NetStrategy.Main netAnalysis)
    {
        ClearList();
        for (int index = 0; index < netAnalysis.sys_strategy.Length; index++)
        {
            // Cards are keyed new plus their position, and that position is also passed as localID
            // to pick the icon texture.
            Load("SkillForStrategy", "new" + index);
            SkillForStrategy skill = GetSprite<SkillForStrategy>("new" + index);
            skill.Initialize();
            skill.SetSkillStrategy(netAnalysis.sys_strategy[index], netAnalysis.uping_stra_id, index);
            PutGroupToList(skill);
        }
        nListLenth = netAnalysis.sys_strategy.Length;
        // Empty cells are added after the real cards, then the scroll camera is refreshed.
        FillEmptyToList();
        scrollList.UpdateCamera();
    }

    /// <summary>
    /// Disables every icon, the chosen one included, and gives only the card at position nKindID
    /// the normal texture and a visible upgrading marker; nKindID is compared with list position,
    /// not with strategy id.
    /// </summary>
    public void SetChildrenGroupState(int nKindID)
    {
        for (int index = 0; index < nListLenth; index++)
        {
            SkillForStrategy skill = GetSprite<SkillForStrategy>("new" + index);
            UIButton tubiao = skill.GetSprite<UIButton>("tubiao");
            tubiao.SetControlState(UIButton.CONTROL_STATE.DISABLED);

            if (index == nKindID)
            {
                GUIUtils.SetButtonTexture(tubiao, "CeLue/" + index);
                skill.GetSprite<UIButton>("tubiao_Shengjizhong").transform.localScale = Vector3.one;
            }
            else
            {
                GUIUtils.SetButtonTexture(tubiao, "CeLue/" + index + "_disable");
                skill.GetSprite<UIButton>("tubiao_Shengjizhong").transform.localScale = Vector3.zero;
            }
        }
        scrollList.UpdateCamera();
    }
}

/// <summary>
/// Card for one strategy; level and kindIndex come from SetSkillStrategy and gate and address the
/// upgrade query, while m_nKindID carries the reply's kind on to the confirm step.
/// </summary>
public class SkillForStrategy : CLUIGroup
{
    int level;
    int kindIndex;
    int m_nKindID;

    protected override string sprites()
    {
        return
        @"
		tubiao,					tubiao,					Button;
		label_Lv,				label_Lv,				Label;
		tubiao_Shengjizhong,	tubiao_Shengjizhong,	Button;
		";
    }

    protected override string resources()
    {
        return @"
		UIForStrategyQuerenGroup,	UIPrefabs/UIForStrategy/UIForStrategyQuerenGroup,	Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
    }

    private void InitButton()
    {
        GetSprite<UIButton>("tubiao").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("tubiao").methodToInvoke = "OnTuBiao";
    }

    public void SetSkillStrategy(NetStrategy.Sys_Strategy setSkillStrategy, int curUpdateId, int localID)
    {
        level = setSkillStrategy.level;
        kindIndex = setSkillStrategy.id;

        GetSprite<SpriteText>("label_Lv").Text = setSkillStrategy.level.ToString();
        GetSprite<UIButton>("tubiao_Shengjizhong").transform.localScale = Vector3.zero;

        // A nonzero status means an upgrade is running: only the card whose id equals curUpdateId
        // keeps an enabled icon, the normal texture and the visible marker, and the rest are
        // disabled. With status 0 every card is enabled and unmarked.
        if (GamePlayer.Instance.strategy.status != 0)
        {
            if (setSkillStrategy.id == curUpdateId)
            {
                GetSprite<UIButton>("tubiao").SetControlState(UIButton.CONTROL_STATE.NORMAL);
                GetSprite<UIButton>("tubiao_Shengjizhong").transform.localScale = Vector3.one;
                GUIUtils.SetButtonTexture(GetSprite<UIButton>("tubiao"), "CeLue/" + localID);
            }
            else
            {
                GetSprite<UIButton>("tubiao").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                GetSprite<UIButton>("tubiao_Shengjizhong").transform.localScale = Vector3.zero;
                GUIUtils.SetButtonTexture(GetSprite<UIButton>("tubiao"), "CeLue/" + localID + "_disable");
            }
        }
        else
        {
            GetSprite<UIButton>("tubiao").SetControlState(UIButton.CONTROL_STATE.NORMAL);
            GetSprite<UIButton>("tubiao_Shengjizhong").transform.localScale = Vector3.zero;
            GUIUtils.SetButtonTexture(GetSprite<UIButton>("tubiao"), "CeLue/" + localID);
        }
    }

    void OnTuBiao()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // The query goes out only when the government level is strictly above this strategy's
        // level; e.g. government 10 with strategy 10 shows the message instead.
        if (GamePlayer.Instance.government.level > level)
        {
            gamelogic.SendMsg(new NetStrategy.AddNormal(this, kindIndex));
        }
        else
        {
            GMLog.CreatGMLog("您当前已是最高等级策略，请提升官府等级。", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    public void RecvNetStrategy_OnTuBiao(NetStrategy.AddNormal netAnaysis)
    {
        if (netAnaysis.flag == 1)
        {
            // kind is kept so that QuerenShengjicelue can send it after the user confirms.
            m_nKindID = netAnaysis.kind;
            Load("UIForStrategyQuerenGroup");
            // The confirm group is placed at the UIParent object's x and y, with z 10 less than
            // this card's.
            GetSprite<UIForStrategyQuerenGroup>("UIForStrategyQuerenGroup").transform.position = new Vector3(GameObject.FindWithTag("UIParent").transform.position.x, GameObject.FindWithTag("UIParent").transform.position.y, transform.position.z - 10);
            GetSprite<UIForStrategyQuerenGroup>("UIForStrategyQuerenGroup").Initialize();

            // The reply's cost, name and next level go into the first label, and the affected
            // value's old and new figures into the second.
            String strStr = "是否花费,6#" + netAnaysis.need_coin + ",7#铜币提升,6#" + netAnaysis.name + ",6#等级到,6#" + netAnaysis.nextLevel + ",6";
            GetSprite<UIForStrategyQuerenGroup>("UIForStrategyQuerenGroup").GetSprite<CLUILabel>("tishixinxi_1_Label").GetComponent<LabelGroupForDIYText>().ShowTextString(strStr, 36);
            GetSprite<UIForStrategyQuerenGroup>("UIForStrategyQuerenGroup").GetSprite<SpriteText>("tishixinxi_2_Label").Text = netAnaysis.wwww + ":" + netAnaysis.aff_value1 + "->" + netAnaysis.aff_value2;
        }
        else if (netAnaysis.reason.Equals("1030"))
        {
            GMLog.CreatGMLog("您当前已是最高等级策略，请提升官府等级。", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    public void QuerenShengjicelue()
    {
        // Relies on m_nKindID from a successful RecvNetStrategy_OnTuBiao; before that reply the
        // field is still 0.
        gamelogic.SendMsg(new NetStrategy.RaisePress(this, m_nKindID));
    }

    public void RecvNetStrategy_QuerenShengjicelue(NetStrategy.RaisePress netAnaysis)
    {
        if (netAnaysis.flag == 1)
        {
            GamePlayer.Instance.strategy.status = 1;
            // cd_time becomes an absolute time on the realtimeSinceStartup clock; e.g. now at 100
            // with a 60 second reply gives 160, which UIForStrategy.Update counts down to.
            GamePlayer.Instance.strategy.cd_time = Time.realtimeSinceStartup + netAnaysis.cd_time;
            ((ListForStrategy)uiParent).SetChildrenGroupState(m_nKindID);
        }
        else
        {
            // Every failed raise shows this same message, whatever the cause.
            GMLog.CreatGMLog("您当前的铜币数不足。", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }
}

public class UIForStrategy : CLUIPanel1
{
    protected override string sprites()
    {
        return
        @"
		guanbi,				guanbi,					Button;
		label,				label,					Label;
		cd_time,			cd_time,				Label;
		ScrollList,			ScrollList,				List;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        InitList();
        gamelogic.SendMsg(new NetStrategy.Main(this));
    }

    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
    }

    /// <summary>
    /// Here SetParent runs before Initialize, the reverse of the order used by UIForDianJiangTai's
    /// lists.
    /// </summary>
    private void InitList()
    {
        GetSprite<CLUIList>("ScrollList").SetParent(this);
        GetSprite<CLUIList>("ScrollList").Initialize();
    }

    public void RecvMain(NetStrategy.Main netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GetSprite<SpriteText>("label").Text = "提升所有武将的实力，初级策略最高可以提升至" + netAnalysis.strategyLevel + "级。";
            // At government level 25 or above the label adds a second cap of strategyLevel minus
            // 24; e.g. strategyLevel 30 shows 6.
            if (GamePlayer.Instance.government.level >= 25)
            {
                GetSprite<SpriteText>("label").Text = "提升所有武将的实力，初级策略最高可以提升至" + netAnalysis.strategyLevel + "级，高级策略最高可以提升至" + (netAnalysis.strategyLevel - 24) + "级。";
            }
            GetSprite<ListForStrategy>("ScrollList").SetList(netAnalysis);
        }
    }

    void Update()
    {
        // The extra second keeps the text updating just past the end; a remaining time between -1
        // and 0 truncates to 0 and shows 00:00:00. The text is not cleared here; SetUpdateDone
        // does that.
        if (GamePlayer.Instance.strategy.cd_time + 1 > Time.realtimeSinceStartup)
        {
            GetSprite<SpriteText>("cd_time").Text = "升级中：" + FormatTime((int)(GamePlayer.Instance.strategy.cd_time - Time.realtimeSinceStartup));
        }
    }

    /// <summary>
    /// Formats seconds as hh:mm:ss with two-digit padding; 3725 gives 01:02:05, and hours above 99
    /// print all their digits.
    /// </summary>
    private string FormatTime(int time)
    {
        return (((int)time / 3600) >= 10 ? ((int)time / 3600).ToString() : "0" + ((int)time / 3600).ToString())
        + ":"
        + (((int)time % 3600 / 60) >= 10 ? ((int)time % 3600 / 60).ToString() : "0" + ((int)time % 3600 / 60).ToString())
        + ":"
        + (((int)time % 60) >= 10 ? ((int)time % 60).ToString() : "0" + ((int)time % 60).ToString());
    }

    /// <summary>
    /// Clears the countdown and re-requests data, so RecvMain runs SetList again and the cards are
    /// rebuilt.
    /// </summary>
    public void SetUpdateDone()
    {
        GetSprite<SpriteText>("cd_time").Text = string.Empty;
        gamelogic.SendMsg(new NetStrategy.Main(this));
    }

    private void OnGuanBi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        PClose();
    }
}

/// <summary>
/// Confirmation popup for a strategy raise: guanbi and tishiNO only destroy it, while tishiYes
/// first calls QuerenShengjicelue on the owning SkillForStrategy.
/// </summary>
public class UIForStrategyQuerenGroup : CLUIGroup
{
    protected override string sprites()
    {
        return
        @"				
		guanbi,					guanbi,						Button;
		tishiYes,				tishiYes,					Button;
		tishiNO,				tishiNO,					Button;
		tishixinxi_1_Label,		tishixinxi_1_Label,			Label;
		tishixinxi_2_Label,		tishixinxi_2_Label,			Label;
		";
    }

    protected override string resources()
    {
        return
        @"				
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
    }

    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "Onguanbi";

        GetSprite<UIButton>("tishiYes").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("tishiYes").methodToInvoke = "OntishiYes";

        GetSprite<UIButton>("tishiNO").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("tishiNO").methodToInvoke = "OntishiNO";
    }

    void Onguanbi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Destroy(gameObject);
    }

    void OntishiNO()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Destroy(gameObject);
    }

    void OntishiYes()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        ((SkillForStrategy)uiParent).QuerenShengjicelue();
        // The raise request is sent before the popup is destroyed, while uiParent is still
        // reachable.
        Destroy(gameObject);
    }
}
