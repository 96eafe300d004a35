/*
 * Notice text group that registers the biaoti and neirong labels and holds public title and
 * content strings; Initialize adds nothing to the base.
 */
using UnityEngine;

public class UITextGroupForGongGao : CLUIGroup
{
    protected override string sprites()
    {
        return @"
		biaoti,		biaoti,		Label;
		neirong,	neirong,	Label;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public string title;
    public string content;

    public override void Initialize()
    {
        base.Initialize();
    }


}
