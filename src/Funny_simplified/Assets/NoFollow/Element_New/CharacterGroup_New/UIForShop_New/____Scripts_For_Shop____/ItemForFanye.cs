/*
 * Declares the zuojiantou and youjiantou buttons and otherwise leaves setup to the base CLUIItem.
 */
using UnityEngine;

public class ItemForFanye : CLUIItem
{
    protected override string sprites()
    {

        return @"
		zuojiantou,			zuojiantou,			Button;
		youjiantou,			youjiantou,			Button;
		";
    }
    protected override string resources()
    {
        return @"
		";
    }
    public override void Initialize()
    {
        base.Initialize();
    }
}
