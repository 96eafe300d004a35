/*
 * Holds the DengLuGroup and KaiShiYouXiGroup groups and initializes both after base setup. Other
 * panels switch between them by calling ShowSprite on this item.
 */
using UnityEngine;

public class DengLuKaiShiItemForLogin : CLUIItem
{

    public DengLuKaiShiItemForLogin() : base() { }

    protected override string sprites()
    {
        return @"
		DengLuGroup,		DengLuGroup,		Group;
		KaiShiYouXiGroup,	KaiShiYouXiGroup,	Group;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();

        InitGroup();
    }

    void InitGroup()
    {
		this.GetSprite<CLUIGroup>("DengLuGroup").Initialize();
		this.GetSprite<CLUIGroup>("KaiShiYouXiGroup").Initialize();
    }
}
