/*
 * Group that registers one label, xiangxi_Content_Label, under a child of the same name, and
 * otherwise relies on the base group for setup.
 */
using UnityEngine;

public class UIXiangxiGroup : CLUIGroup
{



    protected override string resources()
    {
        return string.Empty;
    }

    protected override string sprites()
    {
        return @"
		xiangxi_Content_Label,	xiangxi_Content_Label/xiangxi_Content_Label,	Label;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
    }

    public void SetGroup(string str)
    {

    }
}
