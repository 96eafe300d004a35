/*
 * Runs the level-gift panel. Initialize asks the server for the gift data, and RecvMain stores the
 * reply and shows the first tier. The tier buttons switch the list between tiers, and the claim
 * button sends a request whose reply AddGift handles. Gifts of all tiers sit in one flat array,
 * tier k owning the next countList[k] entries, so each tier view and the claim log find their
 * slice by summing the counts of earlier tiers.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIForLevelGift : CLUIPanel
{
    /// <summary>
    /// Index of the shown tier, 0 for the first; it picks both the level sent on claim and the
    /// slice logged after the claim succeeds.
    /// </summary>
    public int levelIndex;
    public int[] levelList;
    public int[] countList;
    private LevelGift.Main m_netAnalysis;
    private bool theEndGift;
    private int curPageNo;
    private int pageAllCount;

    protected override string sprites()
    {
        return
            @"
		guanbi,		guanbi,		Button;
		Item,		Item,		Item;
		List,		List,		List;
		level4,		levelFour,	Button;
		level3,		levelThree,	Button;
		level2,		levelTwo,	Button;
		level1,		levelOne,	Button;
		lingqi,		lingqi,		Button;	
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        needAddBottom = false;
        theEndGift = false;
        base.Initialize();
        InitItem();
        InitButton();
        (gamelogic as MainForMyCountry).SendMsg(new LevelGift.Main(this));
        GetSprite<CLUIItem>("Item").ShowSprite("level1");

    }

    private void InitList()
    {
        GetSprite<CLUIList>("List").SetParent(this);
        GetSprite<CLUIList>("List").Initialize();
    }

    private void InitItem()
    {
        GetSprite<CLUIItem>("Item").SetParent(this);
        GetSprite<CLUIItem>("Item").Initialize();
    }

    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
        GetSprite<UIButton>("level1").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("level1").methodToInvoke = "OnLevelOne";
        GetSprite<UIButton>("level2").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("level2").methodToInvoke = "OnLevelTwo";
        GetSprite<UIButton>("level3").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("level3").methodToInvoke = "OnLevelThree";
        GetSprite<UIButton>("level4").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("level4").methodToInvoke = "OnLevelFour";
        GetSprite<UIButton>("lingqi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("lingqi").methodToInvoke = "OnLingQi";
    }

    public void RecvMain(LevelGift.Main netAnalysis)
    {
        // On any flag other than 1 nothing is built and m_netAnalysis stays unset, so the tier
        // handlers have no data to read.
        if (netAnalysis.flag == 1)
        {
            InitList();
            levelList = netAnalysis.levelList;
            SetLevelList(netAnalysis.nameList);
            countList = netAnalysis.countList;
            SetLevelButton();
            // The first tier shows entries 0 up to countList[0]. m_netAnalysis is stored only
            // after this call.
            GetSprite<ListForLevelGift>("List").SetList(netAnalysis, 0, netAnalysis.countList[0]);
            m_netAnalysis = netAnalysis;
        }
    }

    private void SetLevelButton()
    {
        // Visible tier buttons follow the level count: one level (or none) leaves only level1, two
        // leave level1 and level2, three hide only level4, and four or more show all.
        if (levelList.Length < 2)
        {
            GetSprite<UIButton>("level4").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("level3").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("level2").transform.localScale = Vector3.zero;
        }
        else if (levelList.Length < 3)
        {
            GetSprite<UIButton>("level4").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("level3").transform.localScale = Vector3.zero;
        }
        else if (levelList.Length < 4)
        {
            GetSprite<UIButton>("level4").transform.localScale = Vector3.zero;
        }
    }

    public void AddGift(LevelGift.AddGift netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // theEndGift is set only when the claim came from a panel with one level left; then
            // this panel's entry is removed from the parent list and djdlb is set to 1.
            if (theEndGift)
            {
                (uiParent as DaLiBaoListForMyCountry).scrollList.RemoveItem(GameObject.Find("UIMainForMyCountry/dalibao").transform.GetComponent<DaLiBaoListForMyCountry>().GetSprite<UIListItemContainer>("djdlbContainer"), true);//直接查
                GamePlayer.Instance.users.djdlb = 1;
            }

            // Only non-zero fields overwrite the player's totals; a zero leaves the local value as
            // it was.
            if (netAnalysis.coin != 0) { GamePlayer.Instance.users.coin_num = netAnalysis.coin; };
            if (netAnalysis.gold != 0) { GamePlayer.Instance.users.gold_num = netAnalysis.gold; };
            if (netAnalysis.food != 0) { GamePlayer.Instance.users.food_num = netAnalysis.food; };
            if (netAnalysis.soldier != 0) { GamePlayer.Instance.users.sol_num = netAnalysis.soldier; };
            if (netAnalysis.pop != 0) { GamePlayer.Instance.users.pop_num = netAnalysis.pop; };
            if (netAnalysis.order != 0) { GamePlayer.Instance.users.order_num = netAnalysis.order; };

            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();

            // Unity defers Destroy to the end of the frame, so the log below still runs with this
            // panel's fields intact.
            Destroy(gameObject);

            string[] getTheGift = new string[m_netAnalysis.countList[levelIndex]];
            int count = 0;
            // Offset of the claimed tier in the flat gift array: countList {3,4,2} with levelIndex
            // 2 gives count 7, so the two names logged are gift[7] and gift[8].
            for (int i = 0; i < levelIndex; i++)
			{
			    count += m_netAnalysis.countList[i];
			 
			}

            for (int i = 0; i < getTheGift.Length; i++)
            {
                getTheGift[i] = "恭喜您获得" + m_netAnalysis.gift[count + i].name + " * " + m_netAnalysis.gift[count + i].count;
	        }
            GMLog.CreatGMLog(getTheGift, m_netAnalysis.countList[levelIndex], 30, CLUILabel.Enum_NormalColor.baise);
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang);
        }
    }
    
    private void SetLevelList(string[] _list)
    {
        // Names feed both the Item captions and each tier button's NumberMaker, with button level1
        // taking entry 0.
        GetSprite<ItemForLeveGift>("Item").SetLevelList(_list);

        for (int i = 1; i <= _list.Length; i++)
        {
            GetSprite<UIButton>("level" + i.ToString()).GetComponentInChildren<NumberMaker>().MakeNum(_list[i - 1]);
        }
    }

    private void OnGuanBi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Destroy(gameObject);
    }

    private void OnLingQi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("ASprop_get");
        // Both branches send the same claim. With a single level left, the flag also makes AddGift
        // drop this panel's entry from the parent list.
        if (levelList.Length == 1)
        {
            ((MainForMyCountry)gamelogic).SendMsg(new LevelGift.AddGift(this, levelList[levelIndex]));
            theEndGift = true;
            (uiParent as DaLiBaoListForMyCountry).UpdateCamera();
        }
        else
        {
            ((MainForMyCountry)gamelogic).SendMsg(new LevelGift.AddGift(this, levelList[levelIndex]));
        }
    }

    private void OnLevelOne()
    {
        GetSprite<CLUIItem>("Item").ShowSprite("level1");
        levelIndex = 0;
        GetSprite<ListForLevelGift>("List").SetList(m_netAnalysis, 0, m_netAnalysis.countList[0]);
    }

    private void OnLevelTwo()
    {
        GetSprite<CLUIItem>("Item").ShowSprite("level2");
        levelIndex = 1;
        // Tier two spans [countList[0], countList[0] + countList[1]); counts 3 and 4 show gifts 3
        // to 6.
        GetSprite<ListForLevelGift>("List").SetList(m_netAnalysis, m_netAnalysis.countList[0], m_netAnalysis.countList[0] + m_netAnalysis.countList[1]);
    }

    private void OnLevelThree()
    {
        GetSprite<CLUIItem>("Item").ShowSprite("level3");
        levelIndex = 2;
        // Tiers three and four find their start by adding all earlier counts the same way.
        int temp = m_netAnalysis.countList[0] + m_netAnalysis.countList[1];
        GetSprite<ListForLevelGift>("List").SetList(m_netAnalysis, temp, temp + m_netAnalysis.countList[2]);
    }

    private void OnLevelFour()
    {
        GetSprite<CLUIItem>("Item").ShowSprite("level4");
        levelIndex = 3;
        int temp = m_netAnalysis.countList[0] + m_netAnalysis.countList[1] + m_netAnalysis.countList[2];
        GetSprite<ListForLevelGift>("List").SetList(m_netAnalysis, temp, temp + m_netAnalysis.countList[3]);
    }
}
