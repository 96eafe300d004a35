/*
 * Chest item with Normal and Open groups, both initialized with the item; SetTanhao passes explore
 * data to the Normal group, which must be a UIForBaoxiangItemNormalGroup.
 */
using UnityEngine;

public class UIForBaoxiangItem : CLUIItem
{
    protected override string sprites()
    {
        return @"
		Normal,	Normal,	Group;
		Open,	Open,	Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        GetSprite<CLUIGroup>("Normal").Initialize();
        GetSprite<CLUIGroup>("Open").Initialize();
    }



    public void SetTanhao(NetTanxian.dataExplore netAnalysis)
    {
        GetSprite<UIForBaoxiangItemNormalGroup>("Normal").SetTanhao(netAnalysis);
    }
}
