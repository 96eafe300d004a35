/*
 * Fills the level labels of a visited city's buildings. It declares its sprites to CLUIBase, and
 * on Awake it initialises the base and writes "Lv." plus each building's level from
 * GamePlayer.Instance.other.
 */
using UnityEngine;

public class UIForOther_LabelManager : CLUIBase
{
    private GamePlayer gameplayer { get { return GamePlayer.Instance; } }

    protected override string sprites()
    {
        // Every name passed to GetSprite in SetInfo appears in this table. CeLueFu, DianJiangTai
        // and the other entries not used there keep whatever text they had.
        return @"
		BingYing,		BingYing,		Label;
		CeLueFu,		CeLueFu,		Label;
		ChengQiang,		ChengQiang,		Label;
		DianJiangTai,	DianJiangTai,	Label;
		GuanFu,			GuanFu,			Label;
		JianTa1,		JianTa1,		Label;
		JianTa2,		JianTa2,		Label;
		JiaoChang,		JiaoChang,		Label;
		KeZhan,			KeZhan,			Label;
		MinJu,			MinJu,			Label;
		NongTian,		NongTian,		Label;
		YiGuan,			YiGuan,			Label;
		MinJu_Product,  MinJu_Product,  Label;
		LaoFang,		LaoFang,		Label;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
        SetInfo();
    }

    private void Awake()
    {
        // Awake runs before any Start in the scene, so the levels are written before the building
        // scripts start.
        Initialize();
    }

    private void SetInfo()
    {
        this.GetSprite<SpriteText>("BingYing").Text = "Lv." + gameplayer.other.barrack_level.ToString();
        this.GetSprite<SpriteText>("ChengQiang").Text = "Lv." + gameplayer.other.wall_level.ToString();
        this.GetSprite<SpriteText>("NongTian").Text = "Lv." + gameplayer.other.farm_level.ToString();
        this.GetSprite<SpriteText>("MinJu").Text = "Lv." + gameplayer.other.house_level.ToString();
        this.GetSprite<SpriteText>("JianTa1").Text = "Lv." + gameplayer.other.arrowtower_level.ToString();
        // Both arrow tower labels show the same arrowtower_level.
        this.GetSprite<SpriteText>("JianTa2").Text = "Lv." + gameplayer.other.arrowtower_level.ToString();
        this.GetSprite<SpriteText>("YiGuan").Text = "Lv." + gameplayer.other.hospital_level.ToString();
        this.GetSprite<SpriteText>("GuanFu").Text = "Lv." + gameplayer.other.government_level.ToString();
    }
}
