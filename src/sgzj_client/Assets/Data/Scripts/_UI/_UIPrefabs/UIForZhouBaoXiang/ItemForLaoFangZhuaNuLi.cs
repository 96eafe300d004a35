/*
 * Item with two sub-group sprites; initialization is left entirely to CLUIItem.
 */
using UnityEngine;

public class ItemForLaoFangZhuaNuLi : CLUIItem {
    protected override string sprites()
    {
        return @"
		ChouRen,	ChouRen,	Group;
		QiuRen,		QiuRen,		Group;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
    }
}
