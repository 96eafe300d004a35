/*
 * One gift row: a "name x count" label coloured by quality, plus a button that shows the gift's
 * picture.
 */
using UnityEngine;

public class VIPGiftGroup : CLUIGroup
{
    protected override string sprites()
    {
        string aString =
        @"
		tubiaoimage,	tubiaoimage,	Button;
		name,			name,			Label;
		";
        return aString;
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
    }

    public void SetVIPGift(NetVipGift.Sys_Item setGift)
    {
        // For example, name "A" with count 3 gives "A x 3".
        GetSprite<CLUILabel>("name").Text = setGift.name + " x " + setGift.count.ToString();
        changeColorForGift(setGift);
        // The texture is taken from the gift's pic field.
        GUIUtils.SetButtonTexture(GetSprite<UIButton>("tubiaoimage"), setGift.pic);
    }

    private void changeColorForGift(NetVipGift.Sys_Item _setGift)
    {
        // Qualities 1 to 7 each map to their own colour. Any other value, including 0 and negative
        // numbers, falls to Mi.
        switch (_setGift.quality)
        {
            case 1: GetSprite<CLUILabel>("name").normalColor = CLUILabel.Enum_NormalColor.baise; break;
            case 2: GetSprite<CLUILabel>("name").NormalColor = CLUILabel.Enum_NormalColor.Green; break;
            case 3: GetSprite<CLUILabel>("name").NormalColor = CLUILabel.Enum_NormalColor.Lan; break;
            case 4: GetSprite<CLUILabel>("name").NormalColor = CLUILabel.Enum_NormalColor.Zi; break;
            case 5: GetSprite<CLUILabel>("name").NormalColor = CLUILabel.Enum_NormalColor.Cheng; break;
            case 6: GetSprite<CLUILabel>("name").NormalColor = CLUILabel.Enum_NormalColor.Hong; break;
            case 7: GetSprite<CLUILabel>("name").NormalColor = CLUILabel.Enum_NormalColor.Black; break;
            default: GetSprite<CLUILabel>("name").NormalColor = CLUILabel.Enum_NormalColor.Mi; break;

        }
    }
}
