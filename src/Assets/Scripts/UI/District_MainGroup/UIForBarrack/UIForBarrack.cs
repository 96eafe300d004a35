/*
 * Root barrack panel. It parents and initializes the GlobalGroup header and then the ObjectItem,
 * whose Initialize builds the upgrade and training groups. Those child groups reach this panel
 * through uiParent to close it.
 */
using UnityEngine;

public class UIForBarrack : CLUIPanel1
{
    protected override string sprites()
    {
        return "\n\t\tGlobalGroup,GlobalGroup,Group;\n\t\tObjectItem,\tObjectItem,\tItem;\n\t\t";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
        InitGroup();
        InitItem();
    }

    void InitGroup()
    {
        GetSprite<CLUIGroup>("GlobalGroup").SetParent(this);
        GetSprite<CLUIGroup>("GlobalGroup").Initialize();
    }

    void InitItem()
    {
        GetSprite<CLUIItem>("ObjectItem").SetParent(this);
        GetSprite<CLUIItem>("ObjectItem").Initialize();
    }
}
