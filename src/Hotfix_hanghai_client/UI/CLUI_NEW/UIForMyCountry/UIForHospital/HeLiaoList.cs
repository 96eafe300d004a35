/*
 * Builds the scrollable grid of treatment cards from a YiGuan.GetAddKind reply. Each of the six
 * duration slots whose coin cost is nonzero gets a card, loaded from the "ItemResource" prefab
 * under the name "haveshibing" plus its slot number. The cards are laid out three across and two
 * down per container.
 */
using UnityEngine;



public class HeLiaoList : CLUIList
{

    public HeLiaoList() { }
    protected override string sprites()
    {
        return @"";
    }

    protected override string resources()
    {
        return @"
		ItemResource,	UIPrefabs/UIForYiGuan/UIXunLianKaForYiGuan,	Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        // The grid sizes are set after base.Initialize, so they override whatever the base class
        // sets during its own setup.
        xCountForEachContainer = 3;
        yCountForEachContainer = 2;
    }

    /// <summary>
    /// Rebuilds the list from nothing on each call, so a repeated reply replaces the cards instead
    /// of adding to them. Each card is initialised before it is put into the list and filled, and
    /// it is given its fixed slot number, not its position. For example, if coin_30 is zero, the
    /// list holds the 5-minute card and then the 1-hour card, which still carries slot 3.
    /// </summary>
    public void SetList(YiGuan.GetAddKind netAnalysis)
    {
        ClearList();
        var num = 0;
        if (netAnalysis.sysHospital.coin_5 != 0)
        {
            this.Load("ItemResource", "haveshibing1");
            this.GetSprite<CLUIGroup>("haveshibing1").Initialize();
            PutGroupToList(this.GetSprite<CLUIGroup>("haveshibing1"));
            ++num;
            this.GetSprite<HeLiaoKa>("haveshibing1").SetHeLiaoKa(netAnalysis.sysHospital, 1, netAnalysis.addKind);
        }
        if (netAnalysis.sysHospital.coin_30 != 0)
        {
            this.Load("ItemResource", "haveshibing2");
            this.GetSprite<CLUIGroup>("haveshibing2").Initialize();
            PutGroupToList(this.GetSprite<CLUIGroup>("haveshibing2"));
            this.GetSprite<HeLiaoKa>("haveshibing2").SetHeLiaoKa(netAnalysis.sysHospital, 2, netAnalysis.addKind);
            ++num;
        }
        if (netAnalysis.sysHospital.coin_1 != 0)
        {
            this.Load("ItemResource", "haveshibing3");
            this.GetSprite<CLUIGroup>("haveshibing3").Initialize();
            PutGroupToList(this.GetSprite<CLUIGroup>("haveshibing3"));
            this.GetSprite<HeLiaoKa>("haveshibing3").SetHeLiaoKa(netAnalysis.sysHospital, 3, netAnalysis.addKind);
            ++num;
        }
        if (netAnalysis.sysHospital.coin_2 != 0)
        {
            this.Load("ItemResource", "haveshibing4");
            this.GetSprite<CLUIGroup>("haveshibing4").Initialize();
            PutGroupToList(this.GetSprite<CLUIGroup>("haveshibing4"));
            this.GetSprite<HeLiaoKa>("haveshibing4").SetHeLiaoKa(netAnalysis.sysHospital, 4, netAnalysis.addKind);
            ++num;
        }
        if (netAnalysis.sysHospital.coin_4 != 0)
        {
            this.Load("ItemResource", "haveshibing5");
            this.GetSprite<CLUIGroup>("haveshibing5").Initialize();
            PutGroupToList(this.GetSprite<CLUIGroup>("haveshibing5"));
            this.GetSprite<HeLiaoKa>("haveshibing5").SetHeLiaoKa(netAnalysis.sysHospital, 5, netAnalysis.addKind);
            ++num;
        }
        if (netAnalysis.sysHospital.coin_10 != 0)
        {
            this.Load("ItemResource", "haveshibing6");
            this.GetSprite<CLUIGroup>("haveshibing6").Initialize();
            PutGroupToList(this.GetSprite<CLUIGroup>("haveshibing6"));
            this.GetSprite<HeLiaoKa>("haveshibing6").SetHeLiaoKa(netAnalysis.sysHospital, 6, netAnalysis.addKind);
        }
        // Called once after every card is added, so the scroll view's camera reflects the final
        // set of cards.
        scrollList.UpdateCamera();
    }
}
