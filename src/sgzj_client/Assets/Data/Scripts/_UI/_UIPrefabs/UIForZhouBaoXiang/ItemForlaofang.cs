/*
 * Item listing three sub-groups; initialization only calls the base CLUIItem setup.
 */
using UnityEngine;

public class ItemForlaofang : CLUIItem
{
    protected override string sprites()
    {
        return @"
		1haolaofang,	1haolaofang,	Group;
		2haolaofang,	2haolaofang,	Group;
		3haolaofang,	3haolaofang,	Group;
		";
    }


    public override void Initialize()
    {
        base.Initialize();
    }

}
