/*
 * Shows the visited player's title, level and name from GamePlayer.Instance.other, once during
 * Initialize. The name goes through GUIUtils.SetNameLabel with 120 as its last argument.
 */
using UnityEngine;

public class UIMainForOtherLabelGroup : CLUIGroup
{
    GamePlayer gameplayer { get { return GamePlayer.Instance; } }

    protected override string sprites()
    {
        return "\n\t\tchenghao,\t\t\tchenghao,\t\t Label;\n\t\txingming,\t\t\txingming,\t\t Label;\n\t\tLV,\t\t\t\t\tLV,\t\t\t\t Label;\n\t\t";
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

    void SetInfo()
    {
        GetSprite<SpriteText>("chenghao").Text = gameplayer.other.officerName;
        GetSprite<SpriteText>("LV").Text = gameplayer.other.level.ToString();
        GUIUtils.SetNameLabel(GetSprite<SpriteText>("xingming"), gameplayer.other.name, 120);
    }
}
