/*
 * Declares ten VIP groups, keyed vip0 through vip9, for lookup through GetSprite, and loads no
 * resources.
 */
using UnityEngine;

using UserManager;
using NetMainRecource;

public class VipItemForMyCountry : CLUIItem
{
    protected override string sprites()
    {
        return @"
		vip0,	vip0,	Group;
		vip1,	vip1,	Group;
		vip2,	vip2,	Group;
		vip3,	vip3,	Group;
		vip4,	vip4,	Group;
		vip5,	vip5,	Group;
		vip6,	vip6,	Group;
		vip7,	vip7,	Group;
		vip8,	vip8,	Group;
		vip9,	vip9,	Group;
		";
    }

    protected override string resources()
    {
        return @"";
    }
}
