/*
 * Drives a screen where generals are split between an upper roster (upList) and a lower pool
 * (downList). UIForDianJiangTai requests data on Initialize, and RecvMain fills a Hashtable of
 * generals by id and hands it, with each id list, to the two list widgets. Lower cards route their
 * chuzhan click through XiaListForDianJiangTai to the panel's ChuZhan, while upper cards call
 * XieXia on their own list; the panel's ChuZhan and XieXia move an id between lists, rebuild the
 * card on the other side and mark the panel dirty. OnBaoCun sends upList, RecvSaveGroup stores the
 * saved roster on GamePlayer and clears the dirty flag, and OnGuanBi checks that flag before
 * closing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIForDianJiangTai : CLUIPanel1
{
    /// <summary>
    /// Every general from the last successful RecvMain, keyed by id; ChuZhan, XieXia and
    /// RecvSaveGroup look ids up here to get the Data_General to show or save.
    /// </summary>
    public System.Collections.Hashtable generalTable;
    /// <summary>
    /// Ids currently placed in the upper list, in placement order; this order is what OnBaoCun
    /// sends and what RecvSaveGroup copies.
    /// </summary>
    private List<int> upList;
    private List<int> downList;
    /// <summary>
    /// Maximum size of upList, taken from the server's group_num; ChuZhan refuses additions once
    /// upList reaches it.
    /// </summary>
    private int groupnum;
    /// <summary>
    /// True after any local move since the last load or save attempt; OnGuanBi asks for
    /// confirmation only when it is set.
    /// </summary>
    private bool isDirty;

    protected override string sprites()
    {
        // The first column of each entry is the key later passed to GetSprite.
        return
        @"
		guanbi,			guanbi,			Button;
		baocunjuntuan,	baocunjuntuan,	Button;
		touList,		touList,		List;
		generalList,	generalList,	List;
		juntan_num,		LabelGroup/guntan_num,		Label;
		quanbu_num,		LabelGroup/quanbu_num,		Label;
		";
    }

    protected override string resources()
    {
        // confirm is loaded on demand, only by OnGuanBi when there are unsaved moves.
        return
       @"
		confirm,	UIPrefabs/UIForConfirm,		Panel;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        InitList();
        // Both lists are initialized and parented before the request goes out, since RecvMain
        // calls SetList on each.
        SendMainMsg();
    }

    private void InitButton()
    {
        // The handler is named by a string, so renaming OnGuanBi means changing this string too;
        // the same holds for every methodToInvoke below.
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
    }

    private void InitList()
    {
        GetSprite<TouListForDianJiangTai>("touList").Initialize();
        // SetParent lets each list reach this panel through uiParent;
        // XiaListForDianJiangTai.ChuZhan casts it back to UIForDianJiangTai.
        GetSprite<TouListForDianJiangTai>("touList").SetParent(this);

        GetSprite<XiaListForDianJiangTai>("generalList").Initialize();
        GetSprite<XiaListForDianJiangTai>("generalList").SetParent(this);
    }

    private void SendMainMsg()
    {
        gamelogic.SendMsg(new DianJiangTai.Main(this));
    }

    public void RecvMain(DianJiangTai.Main netAnalysis)
    {
        // flag 1 means success; any other value takes the placeholder path below.
        if (netAnalysis.flag == 1)
        {
            // A new table replaces the old one on each successful reply; Hashtable.Add throws if
            // two generals in generalList share an id.
            generalTable = new System.Collections.Hashtable();
            for (int index = 0; index < netAnalysis.generalList.Length; index++)
            {
                generalTable.Add(netAnalysis.generalList[index].id, netAnalysis.generalList[index]);
            }

            // New lists are built from the server arrays, so later Add and Remove calls change
            // only local state until OnBaoCun sends upList.
            upList = new List<int>(netAnalysis.upList);
            downList = new List<int>(netAnalysis.downList);

            GetSprite<TouListForDianJiangTai>("touList").SetList(generalTable, upList);
            GetSprite<XiaListForDianJiangTai>("generalList").SetList(generalTable, downList);

            // Counts go through FormatNum, so 0 shows as -- and large values are abbreviated.
            GetSprite<SpriteText>("juntan_num").Text = FormatNum(netAnalysis.groupSolNum);
            GetSprite<SpriteText>("quanbu_num").Text = FormatNum(netAnalysis.totalSolNum);

            groupnum = netAnalysis.group_num;
            // Slots above the unlocked count get their WeiKaiQi marker scaled to full size; with
            // group_num 3, slots 4 and 5 are marked, and with 5 or more, none are.
            for (int index = groupnum + 1; index <= 5; index++)
            {
                transform.Find("TouShangGroup/KongWuJiang" + index + "/WeiKaiQi").localScale = Vector3.one;
            }

            isDirty = false;

            //connect the botton btn_baocukuntuan
            GetSprite<UIButton>("baocunjuntuan").scriptWithMethodToInvoke = this;
            // The save button is wired only here, after upList and downList have been built.
            GetSprite<UIButton>("baocunjuntuan").methodToInvoke = "OnBaoCun";
        }
        else
        {
            GetSprite<SpriteText>("juntan_num").Text = "--";
            GetSprite<SpriteText>("quanbu_num").Text = "--";

            // On failure all five slot markers are shown and the lists are left as they were.
            for (int index = 1; index <= 5; index++)
            {
                transform.Find("TouShangGroup/KongWuJiang" + index + "/WeiKaiQi").localScale = Vector3.one;
            }
        }
    }

    public void ChuZhan(int _genID)
    {
        // The cap is checked before any change, so with a full roster the lists and cards stay as
        // they are and only a message appears.
        if (upList.Count < groupnum)
        {
            // The count label shows a status text until a later RecvMain rewrites it.
            GetSprite<SpriteText>("juntan_num").Text = "修改中...";
            upList.Add(_genID);
            downList.Remove(_genID);

            // The card is found in the lower list by its wjk+id key and removed, then a new card
            // for the same general is built in the upper list from generalTable.
            GetSprite<XiaListForDianJiangTai>("generalList").RemoveItem((GetSprite<XiaListForDianJiangTai>("generalList").GetSprite<WuJiangXiaForDianJiangTai>("wjk" + _genID)).gameObject);
            GetSprite<TouListForDianJiangTai>("touList").PutToList((Data_General)generalTable[_genID]);

            isDirty = true;
        }
        else
        {
            GMLog.CreatGMLog("出战武将已满", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    /// <summary>
    /// Unlike ChuZhan there is no size check; the id moves back to downList and its card is rebuilt
    /// in the lower list.
    /// </summary>
    public void XieXia(int _genID)
    {
        GetSprite<SpriteText>("juntan_num").Text = "修改中...";
        upList.Remove(_genID);
        downList.Add(_genID);

        GetSprite<TouListForDianJiangTai>("touList").RemoveItem((GetSprite<TouListForDianJiangTai>("touList").GetSprite<WuJiangTouForDianJiangTai>("wjk" + _genID)).gameObject);
        GetSprite<XiaListForDianJiangTai>("generalList").PutToList((Data_General)generalTable[_genID]);

        isDirty = true;
    }

    void OnBaoCun()
    {
        // An empty roster is rejected here, so no save with zero ids is sent from this method.
        if (upList.Count > 0)
        {
            gamelogic.SendMsg(new DianJiangTai.SaveGroup(this, upList));
        }
        else
        {
            GMLog.CreatGMLog("至少要保留一个武将", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    public void RecvSaveGroup(DianJiangTai.SaveGroup netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // On success the panel reloads from the server, whose RecvMain redraws both lists and
            // the counts.
            SendMainMsg();
            GMLog.CreatGMLog("保存成功", CLUILabel.Enum_NormalColor.Huang, 0.2f);

            // The saved roster is rebuilt in upList order through generalTable; e.g. upList [7, 3]
            // gives an array holding general 7 then general 3.
            Data_General[] _NewData = new Data_General[upList.Count];
            for (int index = 0; index < upList.Count; index++)
            {
                _NewData[index] = (Data_General)generalTable[upList[index]];
            }
            GamePlayer.Instance.DianJiangTaiGeneralList = _NewData;
        }
        else
        {
            GMLog.CreatGMLog("保存失败", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }

        // The flag is cleared even when the save fails, so closing afterwards does not ask for
        // confirmation.
        isDirty = false;
    }

    private void OnGuanBi()
    {
        if (isDirty)
        {
            // The confirm panel's queding button is pointed at QueDingGuanBi, so closing happens
            // only from there.
            Load<UIForConfirm>("confirm");
            GetSprite<UIForConfirm>("confirm").Initialize();
            GetSprite<UIForConfirm>("confirm").GetSprite<SpriteText>("Label_neirong").Text = "您的军团配置可能有更改，是否不保存直接关闭？";
            GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
            GetSprite<UIForConfirm>("confirm").GetSprite<UIButton>("queding").methodToInvoke = "QueDingGuanBi";
        }
        else
        {
            PClose();
        }
    }

    private void QueDingGuanBi()
    {
        // The confirm panel is hidden by scaling it to zero before this panel closes.
        GetSprite<UIForConfirm>("confirm").transform.localScale = Vector3.zero;
        PClose();
    }

    /// <summary>
    /// 0 gives --, values below 1000 (negatives included) print as they are, and larger values are
    /// shown in units of 10000 with one truncated decimal; 12345 gives 1.2W and 5000 gives 0.5W.
    /// </summary>
    private string FormatNum(int num)
    {
        if (num == 0)
        {
            return "--";
        }
        else if (num < 1000)
        {
            return num.ToString();
        }
        else
        {
            return (num / 10000).ToString() + "." + ((num % 10000) / 1000) + "W";
        }
    }
}


/// <summary>
/// Card in the upper list; it keeps the general's id and forwards its XieXia click to the owning
/// TouListForDianJiangTai.
/// </summary>
public class WuJiangTouForDianJiangTai : CLUIGroup
{
    int generalID;

    protected override string sprites()
    {
        return
        @"
		TouXiang,	TouXiang,	Button;
		XieXia,		XieXia,		Button;
		ZhenFaItem,	ZhenFaItem,	Item;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
        GetSprite<CLUIItem>("ZhenFaItem").Initialize();

        GetSprite<UIButton>("XieXia").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("XieXia").methodToInvoke = "OnXieXia";
    }

    /// <summary>
    /// The formation icon comes from lineup through ShowZhenFa, and the head image becomes the
    /// TouXiang button's texture.
    /// </summary>
    public void SetGeneral(Data_General _gen)
    {
        generalID = _gen.id;
        GetSprite<ZhenFaItemForDianJiangTai>("ZhenFaItem").ShowZhenFa(_gen.lineup);
        GUIUtils.SetButtonTexture(GetSprite<UIButton>("TouXiang"), _gen.head);
    }

    /// <summary>
    /// uiParent must be a TouListForDianJiangTai, or the cast throws.
    /// </summary>
    private void OnXieXia()
    {
        ((TouListForDianJiangTai)uiParent).XieXia(generalID);
    }
}

/// <summary>
/// Card in the lower list showing name, level, quality, formation and country; its chuzhan click
/// sends the stored id to XiaListForDianJiangTai.ChuZhan.
/// </summary>
public class WuJiangXiaForDianJiangTai : CLUIGroup
{
    int generalID;

    protected override string sprites()
    {
        return
        @"
		chuzhan,	chuzhan,	Button;
		head,		head,		Button;
		WuJiangKaItem,	WuJiangKaItem,	Item;
		ZhenFaItem,	ZhenFaItem,	Item;
		xingming,	xingming,	Label;
		dengji,		dengji,		Label;
		zhenying,	zhenying,	Item;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
        GetSprite<CLUIItem>("ZhenFaItem").Initialize();
        GetSprite<CLUIItem>("WuJiangKaItem").Initialize();
        GetSprite<CLUIItem>("zhenying").Initialize();

        GetSprite<UIButton>("chuzhan").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("chuzhan").methodToInvoke = "OnChuZhan";
    }

    public void SetGeneral(Data_General _gen)
    {
        generalID = _gen.id;
        GetSprite<SpriteText>("xingming").Text = _gen.name;
        // The text of the quality number is the sprite name passed to ShowSprite.
        GetSprite<CLUIItem>("WuJiangKaItem").ShowSprite(_gen.quality.ToString(), true);
        GetSprite<ZhenFaItemForDianJiangTai>("ZhenFaItem").ShowZhenFa(_gen.lineup);
        GUIUtils.SetButtonTexture(GetSprite<UIButton>("head"), _gen.head);
        GetSprite<SpriteText>("dengji").Text = _gen.geneLevel.ToString();
        GetSprite<ZhengYingItem>("zhenying").SetZhenYing(_gen.country_id);
    }

    private void OnChuZhan()
    {
        ((XiaListForDianJiangTai)uiParent).ChuZhan(generalID);
    }
}

/// <summary>
/// Lower list with five cards per container in one row; the zuo and you buttons page back and
/// forward.
/// </summary>
public class XiaListForDianJiangTai : CLUIList
{
    protected override string sprites()
    {
        return
        @"
		zuo,	zuo,	Button;
		you,	you,	Button;
		";
    }

    protected override string resources()
    {
        return
        @"
		wujiangka,		UIPrefabs/UIForDianJiangTai/WuJiangXiaForDianJiangTai,		Group;
		";
    }

    public override void Initialize()
    {
        xCountForEachContainer = 5;
        yCountForEachContainer = 1;
        base.Initialize();
        scrollList.Initialize();
        InitButton();
    }

    private void InitButton()
    {
        GetSprite<UIButton>("zuo").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("zuo").methodToInvoke = "OnZuo";

        GetSprite<UIButton>("you").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("you").methodToInvoke = "OnYou";
    }

    private void OnZuo()
    {
        ToLastPage();
    }

    private void OnYou()
    {
        ToNextPage();
    }

    /// <summary>
    /// Clears existing cards, then adds one per id in list order; each id must be a key of
    /// _genTable, because a missing id yields null and PutToList reads its id.
    /// </summary>
    public void SetList(System.Collections.Hashtable _genTable, List<int> _genList)
    {
        ClearList();
        for (int index = 0; index < _genList.Count; index++)
        {
            PutToList((Data_General)_genTable[_genList[index]]);
        }
    }

    public void PutToList(Data_General _gen)
    {
        // Each card's key is wjk plus the general's id, which the panel's ChuZhan uses to find and
        // remove it; a repeated id would reuse the same key.
        Load("wujiangka", "wjk" + _gen.id);
        GetSprite<WuJiangXiaForDianJiangTai>("wjk" + _gen.id).Initialize();
        GetSprite<WuJiangXiaForDianJiangTai>("wjk" + _gen.id).SetGeneral(_gen);
        PutGroupToList(GetSprite<WuJiangXiaForDianJiangTai>("wjk" + _gen.id));
    }

    /// <summary>
    /// Forwards to the panel; uiParent must be the UIForDianJiangTai set in InitList.
    /// </summary>
    public void ChuZhan(int _genID)
    {
        ((UIForDianJiangTai)uiParent).ChuZhan(_genID);
    }
}

public class ZhenFaItemForDianJiangTai : CLUIItem
{
    protected override string sprites()
    {
        return
        @"
		1,	1,		Group;
		2,	2,		Group;
		3,	3,		Group;
		4,	4,		Group;
		5,	5,		Group;
		6,	6,		Group;
		7,	7,		Group;
		8,	8,		Group;
		9,	9,		Group;
		10,	10,		Group;
		11,	11,		Group;
		12,	12,		Group;
		13,	13,		Group;
		14,	14,		Group;
		15,	15,		Group;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    /// <summary>
    /// Maps formation ids to the fifteen child groups: 1 to 4 show 1, 5 to 8 show 2, 9 to 12 show
    /// 3, and 13 to 24 each show their id minus 9, e.g. 20 shows 11. Any other id makes no
    /// ShowSprite call.
    /// </summary>
    public void ShowZhenFa(int _zhenfaID)
    {
        switch (_zhenfaID)
        {
            case 1:
            case 2:
            case 3:
            case 4:
                ShowSprite("1", false);
                break;
            case 5:
            case 6:
            case 7:
            case 8:
                ShowSprite("2", false);
                break;
            case 9:
            case 10:
            case 11:
            case 12:
                ShowSprite("3", false);
                break;
            case 13:
                ShowSprite("4", false);
                break;
            case 14:
                ShowSprite("5", false);
                break;
            case 15:
                ShowSprite("6", false);
                break;
            case 16:
                ShowSprite("7", false);
                break;
            case 17:
                ShowSprite("8", false);
                break;
            case 18:
                ShowSprite("9", false);
                break;
            case 19:
                ShowSprite("10", false);
                break;
            case 20:
                ShowSprite("11", false);
                break;
            case 21:
                ShowSprite("12", false);
                break;
            case 22:
                ShowSprite("13", false);
                break;
            case 23:
                ShowSprite("14", false);
                break;
            case 24:
                ShowSprite("15", false);
                break;
        }
    }
}
