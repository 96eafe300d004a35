/*
 * Shows one of two side groups, long or hu, chosen by a boolean.
 */
using UnityEngine;
public class UIZhenyingItem : CLUIItem
{
    #region
    protected override string sprites()
    {
        return
        @"
		long,	long,	Group;
		hu,		hu,		Group;
		";
    }

    protected override string resources()
    {
        return @"";
    }
    #endregion

    public override void Initialize()
    {
        base.Initialize();
    }

    public void SetZhenYing(bool countryID)
    {
        // Comparing with a, which is true, makes the second branch the countryID == true case:
        // false shows long and true shows hu.
        bool a = true;
        bool b = countryID;
        if (false == b)//龙
        {
            ShowSprite("long", true);
        }
        else if (a == b)
        {
            ShowSprite("hu", true);
        }
    }

}
