/*
 * Title item with two groups, Chenggong and Shibai; Initialize runs only the base setup.
 */
using UnityEngine;

public class UIForTanbaobiaotiItem : CLUIItem
{
    protected override string sprites()
    {
        return @"
		Chenggong,	Chenggong,	Group;
		Shibai,		Shibai,		Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
    }
}
