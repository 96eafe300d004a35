using UnityEngine;

/// <summary>
/// Container for the guide arrow that Leadmonitor moves around the screen. Initializing it sets up
/// its single arrow item and hides every arrow group until one is shown.
/// </summary>
public class UIForJiantouLeadGroup : CLUIGroup {
    private NetNewbie.FishReference netAnaysis;
    protected override string sprites() {
        return @"
		UIForJiantouLeadItem,					UIForJiantouLeadItem,					Item;
		";
    }

    protected override string resources() {
        return @"
		";
    }

    public override void Initialize() {
        base.Initialize();
        InitItem();
    }

    void InitItem() {
        GetSprite<CLUIItem>("UIForJiantouLeadItem").SetParent(this);
        GetSprite<CLUIItem>("UIForJiantouLeadItem").Initialize();
        // All groups are hidden after initialization, so no arrow appears until ShowSprite picks
        // one.
        GetSprite<CLUIItem>("UIForJiantouLeadItem").HideAllSprite();
    }
}
