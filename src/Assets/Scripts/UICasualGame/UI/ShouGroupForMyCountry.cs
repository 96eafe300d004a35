/*
 * On Initialize, plays a 0.2-second linear scale animation on the downGroup sprite of its
 * grandparent UI, from that group's current scale to (1,1,1). This group has no sprites or
 * resources of its own.
 */
using UnityEngine;

public class ShouGroupForMyCountry : CLUIGroup
{
    protected override string sprites()
    {
        return string.Empty;
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
        GUIUtils.PlayAnimation(uiParent.uiParent.GetSprite<CLUIGroup>("downGroup").gameObject, EZAnimation.ANIM_TYPE.Scale, 0f, 0.2f, EZAnimation.EASING_TYPE.Linear, uiParent.uiParent.GetSprite<CLUIGroup>("downGroup").transform.localScale, Vector3.one);
    }

}
