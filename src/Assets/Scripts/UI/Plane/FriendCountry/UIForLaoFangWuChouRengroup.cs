/*
 * Holds a single button, tu, which the list panel shows when it has no entries.
 */
using UnityEngine;

public class UIForLaoFangWuChouRengroup : CLUIGroup
{
    protected override string sprites()
    {
        return @"
		tu,			tu,			Button;
		";

    }

    protected override string resources()
    {
        return string.Empty;
    }

    //初始化  
    public override void Initialize()
    {
        base.Initialize();

    }
}
