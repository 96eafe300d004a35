/*
 * Lists the four groups that UIForShop hides together and then shows one at a time by name.
 */
using UnityEngine;

public class ItemForShop : CLUIItem
{
    protected override string sprites()
    {
        return @"
		baowu,		baowu,		Group;
		duihuanma,	duihuanma,	Group;
		remai,		remai,		Group;
		vip,		vip,		Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
    }
}
