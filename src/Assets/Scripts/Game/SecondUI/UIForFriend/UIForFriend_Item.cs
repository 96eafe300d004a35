/*
 * Item holding four Group sprites (chazhaohaoyou, haoyou, haoyouqingqiu, moshengren), declared by
 * key and kind; it loads no resources and adds nothing to the base initialization.
 */
using UnityEngine;

public class UIForFriend_Item : CLUIItem
{
    public UIForFriend_Item()
    {
    }
    protected override string sprites()
    {
        return @"
		chazhaohaoyou,		chazhaohaoyou,			Group;
		haoyou,				haoyou,					Group;
		haoyouqingqiu,		haoyouqingqiu,			Group;
		moshengren,			moshengren,				Group;
		"; } protected override string resources()
    { return string.Empty; } public override void Initialize()
    {
        base.Initialize(); }
}
