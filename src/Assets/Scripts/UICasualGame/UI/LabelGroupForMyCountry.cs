/*
 * Fills a fixed set of text labels with the current player's title, name and resource counts, read
 * from the GamePlayer singleton. Awake calls Initialize, which lets the base class set up the
 * labels listed in sprites() before SetLabel writes their text. SetLabel is public so other
 * screens can refresh the values after the counts change.
 */
using UnityEngine;

public class LabelGroupForMyCountry : CLUIGroup
{
    private void Awake()
    {
        Initialize();
    }

    GamePlayer gameplayer
    {
        get { return GamePlayer.Instance; }
    }

    protected override string sprites()
    {
        return @"
		baixing,		baixing,		Label;
		chenghao,		chenghao,		Label;
		liangcao,		liangcao,		Label;
		lingpai,		lingpai,		Label;
		LV,				LV,				Label;
		shangyuan,		shangyuan,		Label;
		shibing,		shibing,		Label;
		xingming,		xingming,		Label;
		yinliang,		yinliang,		Label;
		yuanbao,		yuanbao,		Label;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
        SetLabel();
    }

    /// <summary>
    /// Every value comes from GamePlayer.Instance.users at the moment of the call, so the labels
    /// show a snapshot until SetLabel is called again.
    /// </summary>
    public void SetLabel()
    {
        this.GetSprite<SpriteText>("chenghao").Text = gameplayer.users.officer_name;
        this.GetSprite<SpriteText>("baixing").Text = FormatNum(gameplayer.users.pop_num);
        this.GetSprite<SpriteText>("liangcao").Text = FormatNum(gameplayer.users.food_num);
        this.GetSprite<SpriteText>("lingpai").Text = FormatNum(gameplayer.users.order_num);
        this.GetSprite<SpriteText>("LV").Text = FormatNum(gameplayer.users.level);
        this.GetSprite<SpriteText>("shangyuan").Text = FormatNum(gameplayer.users.injured_num);
        this.GetSprite<SpriteText>("shibing").Text = FormatNum(gameplayer.users.sol_num);
        GUIUtils.SetNameLabel(this.GetSprite<SpriteText>("xingming"), gameplayer.users.name, 120);
        this.GetSprite<SpriteText>("yinliang").Text = FormatNum(gameplayer.users.coin_num);
        this.GetSprite<SpriteText>("yuanbao").Text = FormatNum(gameplayer.users.gold_num);
    }

    /// <summary>
    /// Values of 10000 or more are shown in whole units of 10000 with a "W" suffix, truncated:
    /// 25999 becomes "2W", while 9999 stays "9999". Negative numbers are always below 10000 and
    /// print as they are.
    /// </summary>
    string FormatNum(int num)
    {
        if (num < 10000)
        {
            return num.ToString();
        }
        else
        {
            return (num / 10000).ToString() + "W";
        }
    }
}
