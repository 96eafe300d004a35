/*
 * Holds the normal upgrade group and the speed-up group, initializes both, and forwards status
 * data to the normal group. Callers run SetInfo before SetButton so the button check uses the
 * received thresholds.
 */
using UnityEngine;

public class UIForShengjiItem : CLUIItem {
    public UIForShengjiItem()
    {
    }
    protected override string sprites()
    {
        return @"
		NormalGroup,		NormalGroup,		Group;
		JiasushengjiGroup,	JiasushengjiGroup,	Group;
		";
    }
    public override void Initialize()
    {
        base.Initialize();
        GetSprite<UIForNormalGroup>("NormalGroup").Initialize();
        GetSprite<UIForJiasushengjiGroup>("JiasushengjiGroup").Initialize();
    }
	public void SetInfo(NetGround.GetCurStatus netAnalysis){
        GetSprite<UIForNormalGroup>("NormalGroup").SetInfo(netAnalysis);
	}
    public void SetButton()
    {
        GetSprite<UIForNormalGroup>("NormalGroup").InitButton();
    }
}
