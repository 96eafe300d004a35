/*
 * Hosts the general's equipment panel: it declares no sprites and loads one resource, the
 * equipment prefab, under the key zhuangbeiUI.
 */
using UnityEngine;

public class ZhuangBeiGroupForWuJiangXinXi : CLUIGroup {

    protected override string sprites()
    {
        return
            @"
		";
    }

    protected override string resources()
    {
        return
            @"
		zhuangbeiUI,	UIPrefabs/UIForWuJiangXinXi/UIZhuangBeiForWuJiangXinXi,	Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();

    }
}
