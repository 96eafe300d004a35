/*
 * Fills a grid three cards across and two down with MinJuKa training cards from a House.GetAddKind
 * reply. SetList clears the old cards and loads one card for each tier whose food cost is nonzero,
 * in the fixed order 5 min, 30 min, 1 h, 2 h, 4 h, 10 h. Only the first addKind of the loaded
 * cards are unlocked.
 */
using UnityEngine;
using House;

public class MinJuList : CLUIList 
{
    protected override string sprites()
    {
        return string.Empty;
    }

    protected override string resources()
    {
        // Every card comes from this one prefab under the key ItemResource; SetList reads each
        // loaded card both as CLUIGroup and as MinJuKa.
        return
            @"
		ItemResource,	UIPrefabs/UIForMinJu/UIXunLianKaForMinJu,	Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        // The grid size per container is three cards across and two down, matching the six tiers.
        xCountForEachContainer = 3;
        yCountForEachContainer = 2;
    }

    public void SetList(House.GetAddKind netAnalysis) {
        // Clearing first lets each reply rebuild the list from scratch.
        ClearList();
        // Counts the cards loaded so far; a card is unlocked while this count is at most addKind.
        // Example: with addKind 2 and food_30 zero, tiers 1, 3, 4, 5 and 6 load at positions 1 to
        // 5, so tiers 1 and 3 are unlocked and the rest are locked; addKind 0 locks every card.
        int addKindTemp = 0;
        // A zero cost means the tier is not offered, so no card is loaded for it and the counter
        // does not advance.
        if (netAnalysis.sysHouse.food_5 != 0) {
            Load("ItemResource", "haveshibing1");
            // Each card is initialized before SetMinJuKa, so its xunlian click handler is bound
            // before the card is used.
            GetSprite<CLUIGroup>("haveshibing1").Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("haveshibing1"));
            addKindTemp ++;
            if (addKindTemp > netAnalysis.addKind) {
                GetSprite<MinJuKa>("haveshibing1").SetMinJuKa(netAnalysis.sysHouse, 1, false);
            } else {
                GetSprite<MinJuKa>("haveshibing1").SetMinJuKa(netAnalysis.sysHouse, 1, true);
            }
        }
        if (netAnalysis.sysHouse.food_30 != 0) {
            Load("ItemResource", "haveshibing2");
            GetSprite<CLUIGroup>("haveshibing2").Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("haveshibing2"));
            addKindTemp ++;

            if (addKindTemp > netAnalysis.addKind) {
                GetSprite<MinJuKa>("haveshibing2").SetMinJuKa(netAnalysis.sysHouse, 2, false);
            } else {
                GetSprite<MinJuKa>("haveshibing2").SetMinJuKa(netAnalysis.sysHouse, 2, true);
            }
        }
        if (netAnalysis.sysHouse.food_1 != 0) {
            Load("ItemResource", "haveshibing3");
            GetSprite<CLUIGroup>("haveshibing3").Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("haveshibing3"));
            addKindTemp ++;

            if (addKindTemp > netAnalysis.addKind) {
                GetSprite<MinJuKa>("haveshibing3").SetMinJuKa(netAnalysis.sysHouse, 3, false);
            } else {
                GetSprite<MinJuKa>("haveshibing3").SetMinJuKa(netAnalysis.sysHouse, 3, true);
            }
        }
        if (netAnalysis.sysHouse.food_2 != 0) {
            Load("ItemResource", "haveshibing4");
            GetSprite<CLUIGroup>("haveshibing4").Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("haveshibing4"));
            addKindTemp ++;

            if (addKindTemp > netAnalysis.addKind) {
                GetSprite<MinJuKa>("haveshibing4").SetMinJuKa(netAnalysis.sysHouse, 4, false);
            } else {
                GetSprite<MinJuKa>("haveshibing4").SetMinJuKa(netAnalysis.sysHouse, 4, true);
            }
        }
        if (netAnalysis.sysHouse.food_4 != 0) {
            Load("ItemResource", "haveshibing5");
            GetSprite<CLUIGroup>("haveshibing5").Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("haveshibing5"));
            addKindTemp ++;

            if (addKindTemp > netAnalysis.addKind) {
                GetSprite<MinJuKa>("haveshibing5").SetMinJuKa(netAnalysis.sysHouse, 5, false);
            } else {
                GetSprite<MinJuKa>("haveshibing5").SetMinJuKa(netAnalysis.sysHouse, 5, true);
            }
        }
        if (netAnalysis.sysHouse.food_10 != 0) {
            Load("ItemResource", "haveshibing6");
            GetSprite<CLUIGroup>("haveshibing6").Initialize();
            PutGroupToList(GetSprite<CLUIGroup>("haveshibing6"));
            addKindTemp ++;

            if (addKindTemp > netAnalysis.addKind) {
                GetSprite<MinJuKa>("haveshibing6").SetMinJuKa(netAnalysis.sysHouse, 6, false);
            } else {
                GetSprite<MinJuKa>("haveshibing6").SetMinJuKa(netAnalysis.sysHouse, 6, true);
            }
        }
        // Runs once per SetList, after every card is in place.
        scrollList.UpdateCamera();
    }
}
