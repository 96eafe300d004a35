/*
 * One reward row, showing either the coin or the gold amount plus the day it belongs to.
 */
using UnityEngine;

public class xiao_group : CLUIGroup
{
    protected override string sprites()
    {
        string aString =
        @"
		qian_Label,		qian_Label,			Label;
		tian_Label,		tian_Label,			Label;
		";
        return aString;
    }

    protected override string resources()
    {
        string aString =
        @"
		
		";
        return aString;
    }

    public override void Initialize()
    {
        base.Initialize();
    }

    public void Create(NetLianXuDengLu.listObject netAnalysis)
    {
        // Coin takes priority: gold is shown only when coin is 0, so an entry with both shows only
        // the coin amount.
        if (netAnalysis.coin != 0)
        {
            GetSprite<SpriteText>("qian_Label").Text = "铜币" + netAnalysis.coin;
        }
        else
        {
            GetSprite<SpriteText>("qian_Label").Text = "元宝" + netAnalysis.gold;
        }

        // For example, days 3 gives "第3天".
        GetSprite<SpriteText>("tian_Label").Text = "第" + netAnalysis.days + "天";
    }
}
