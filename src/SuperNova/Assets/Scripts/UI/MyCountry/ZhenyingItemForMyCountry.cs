/*
 * Holds the two camp groups, hu and long. SetZhenYing in the main panel shows one of them by name.
 */
using UnityEngine;

using UserManager;
using NetMainRecource;

public class ZhenyingItemForMyCountry : CLUIItem
{
    protected override string sprites()
    {
        return @"
		hu,		hu,		Group;
		long,	long,	Group;
		";
    }

    protected override string resources()
    {
        return @"";
    }
}
