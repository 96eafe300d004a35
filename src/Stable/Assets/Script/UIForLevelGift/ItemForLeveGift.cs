/*
 * Fills the tier captions of the level-gift panel: SetLevelList writes list entry i-1 into the
 * NumberMaker inside group "level"+i, so entry 0 lands on level1.
 */
using UnityEngine;

public class ItemForLeveGift : CLUIItem
{

    protected override string sprites()
    {
        return
            @"
		level4,	levelFour,	Group;
		level3,	levelThree,	Group;
		level2,	levelTwo,	Group;
		level1,	levelOne,	Group;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
    }

    public void SetLevelList(string[] _list)
    {
        for (int i = 1; i <= _list.Length; i++)
        {
            GetSprite<CLUIGroup>("level"+i.ToString()).GetComponentInChildren<NumberMaker>().MakeNum(_list[i - 1]);
        }
    }
}
