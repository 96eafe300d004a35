/*
 * Item holding the hu and long Group sprites; the friend card and the popup hide both, then show
 * one of them by camp.
 */
using UnityEngine;

public class UIForFriend_ItemForCmp : CLUIItem
{
    public UIForFriend_ItemForCmp()
    {
    }
    protected override string sprites()
    {
        return @"
		hu,			hu,			Group;
		long,		long,		Group;
		"; } protected override string resources()
    { return string.Empty; } public override void Initialize()
    {
        base.Initialize(); }
}
