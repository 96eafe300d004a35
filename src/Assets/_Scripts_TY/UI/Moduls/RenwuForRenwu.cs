/*
 * Holds the small and normal views of one mission. SetGroup initializes both from the same
 * sys_mission, parents them to this group, then hides the normal view by scale.
 */
using UnityEngine;

public class RenwuForRenwu : CLUIGroup
{
    protected override string sprites()
    {
        return 
        @"
		UIRenWuNormal,	UIRenWuNormal,	Group;
		UIRenWuSmall,	UIRenWuSmall,	Group;
		";
    }


    protected override string resources()
    {
        return string.Empty;
    }

    #region func
    public override void Initialize()
    {
        base.Initialize();
    }

    public void SetGroup(NetRenwu.sys_mission Infro)
    {

        // Initialize must precede SetGroup, because SetGroup reads sprites and buttons.
        GetSprite<RenwuSmallGourpForRenwu>("UIRenWuSmall").Initialize();
        GetSprite<RenwuSmallGourpForRenwu>("UIRenWuSmall").SetParent(this);
        GetSprite<RenwuSmallGourpForRenwu>("UIRenWuSmall").SetGroup(Infro);
        GetSprite<RenwuBigGourpForRenwu>("UIRenWuNormal").Initialize();
        GetSprite<RenwuBigGourpForRenwu>("UIRenWuNormal").SetParent(this);
        GetSprite<RenwuBigGourpForRenwu>("UIRenWuNormal").SetGroup(Infro);

        // This comes after the normal group's SetGroup, so the whole group is hidden regardless of
        // its lingqu scale.
        GetSprite<RenwuBigGourpForRenwu>("UIRenWuNormal").transform.localScale = Vector3.zero;

    }
    #endregion
}
