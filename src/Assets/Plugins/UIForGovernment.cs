/*
 * Panel that combines the government groups. Initialize makes this panel the parent of GlobalGroup
 * and NormalGroup and initializes each. Only after both are ready does NormalGroup send its
 * request.
 */
using UnityEngine;
/// <summary>
/// 将内政的Group合并成一个
/// </summary>
public class UIForGovernment : CLUIPanel1
{
    public UIForGovernment()
        : base()
    { }

    protected override string sprites()
    {
        return @"
		GlobalGroup,	GlobalGroup,	Group;
		NormalGroup,	NormalGroup,	Group;
		";
    }
    protected override string resources()
    {
        return "";
    }
    public override void Initialize()
    {
        base.Initialize();
        InitGroup();
    }
    /// <summary>
    /// 每次进入内政的时候初始化GroupFor。
    /// </summary>
    private void InitGroup()
    {
        // SetParent runs before Initialize for each group.
        this.GetSprite<CLUIGroup>("GlobalGroup").SetParent(this);
        this.GetSprite<CLUIGroup>("GlobalGroup").Initialize();

        this.GetSprite<CLUIGroup>("NormalGroup").SetParent(this);
        this.GetSprite<CLUIGroup>("NormalGroup").Initialize();
        // Called last, so both groups are initialized before any reply can arrive.
        this.GetSprite<NormalForGovern>("NormalGroup").SendMsg();
    }

}
