/*
 * Builds the farm planting grid, three cards across and two down, from a Farm.GetAddKind reply.
 * SetList clears the list and loads a ZhongShiKa card for each tier with a nonzero coin cost, in
 * the order 5 min, 30 min, 1 h, 2 h, 4 h, 10 h. It passes true to the first addKind loaded cards
 * and false to the rest.
 */
using UnityEngine;
using House;

public class ZhongShiList : CLUIList {

    protected override string sprites()
    {
        return string.Empty;
    }

    protected override string resources()
    {
        // All cards come from this one prefab under the key ItemResource; SetList reads each one
        // both as CLUIGroup and as ZhongShiKa.
        return
            @"
		ItemResource,	UIPrefabs/UIForNongTian/UIXunLianKaForNongTian,	Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        xCountForEachContainer = 3;
        yCountForEachContainer = 2;
    }

    //为列表获取每一个卡
    public void SetList(Farm.GetAddKind netAnalysis) {
        // The list is rebuilt from scratch on every reply.
        ClearList();
        // Counts positions among the loaded cards. Example: with addKind 3 and coin_5 zero, tiers
        // 2 to 6 load at positions 1 to 5, so tiers 2, 3 and 4 get true and tiers 5 and 6 get
        // false; a zero or negative addKind gives false to all.
        int addKindTemp = 0;
        // A zero coin cost means the tier is not offered, so no card is made and the counter does
        // not advance.
        if (netAnalysis.sysFarm.coin_5 != 0) {
            Load("ItemResource", "haveshibing1");
            // Each card is initialized before SetZhongShiKa, so the click handler is bound on
            // every card.
            GetSprite<CLUIGroup>("haveshibing1").Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("haveshibing1"));
            addKindTemp ++;
            if (addKindTemp > netAnalysis.addKind) {
                GetSprite<ZhongShiKa>("haveshibing1").SetZhongShiKa(netAnalysis.sysFarm, 1, false);
            } else {
                GetSprite<ZhongShiKa>("haveshibing1").SetZhongShiKa(netAnalysis.sysFarm, 1, true);
            }
        }
        if (netAnalysis.sysFarm.coin_30 != 0) {
            Load("ItemResource", "haveshibing2");
            GetSprite<CLUIGroup>("haveshibing2").Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("haveshibing2"));
            addKindTemp ++;

            if (addKindTemp > netAnalysis.addKind) {
                GetSprite<ZhongShiKa>("haveshibing2").SetZhongShiKa(netAnalysis.sysFarm, 2, false);
            } else {
                GetSprite<ZhongShiKa>("haveshibing2").SetZhongShiKa(netAnalysis.sysFarm, 2, true);
            }
        }
        if (netAnalysis.sysFarm.coin_1 != 0) {
            Load("ItemResource", "haveshibing3");
            GetSprite<CLUIGroup>("haveshibing3").Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("haveshibing3"));
            addKindTemp ++;

            if (addKindTemp > netAnalysis.addKind) {
                GetSprite<ZhongShiKa>("haveshibing3").SetZhongShiKa(netAnalysis.sysFarm, 3, false);
            } else {
                GetSprite<ZhongShiKa>("haveshibing3").SetZhongShiKa(netAnalysis.sysFarm, 3, true);
            }
        }
        if (netAnalysis.sysFarm.coin_2 != 0) {
            Load("ItemResource", "haveshibing4");
            GetSprite<CLUIGroup>("haveshibing4").Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("haveshibing4"));
            addKindTemp ++;

            if (addKindTemp > netAnalysis.addKind) {
                GetSprite<ZhongShiKa>("haveshibing4").SetZhongShiKa(netAnalysis.sysFarm, 4, false);
            } else {
                GetSprite<ZhongShiKa>("haveshibing4").SetZhongShiKa(netAnalysis.sysFarm, 4, true);
            }
        }
        if (netAnalysis.sysFarm.coin_4 != 0) {
            Load("ItemResource", "haveshibing5");
            GetSprite<CLUIGroup>("haveshibing5").Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("haveshibing5"));
            addKindTemp ++;

            if (addKindTemp > netAnalysis.addKind) {
                GetSprite<ZhongShiKa>("haveshibing5").SetZhongShiKa(netAnalysis.sysFarm, 5, false);
            } else {
                GetSprite<ZhongShiKa>("haveshibing5").SetZhongShiKa(netAnalysis.sysFarm, 5, true);
            }
        }
        if (netAnalysis.sysFarm.coin_10 != 0) {
            Load("ItemResource", "haveshibing6");
            GetSprite<CLUIGroup>("haveshibing6").Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("haveshibing6"));
            addKindTemp ++;

            if (addKindTemp > netAnalysis.addKind) {
                GetSprite<ZhongShiKa>("haveshibing6").SetZhongShiKa(netAnalysis.sysFarm, 6, false);
            } else {
                GetSprite<ZhongShiKa>("haveshibing6").SetZhongShiKa(netAnalysis.sysFarm, 6, true);
            }
        }
        // Runs once, after the last card is in place.
        scrollList.UpdateCamera();
    }
}
