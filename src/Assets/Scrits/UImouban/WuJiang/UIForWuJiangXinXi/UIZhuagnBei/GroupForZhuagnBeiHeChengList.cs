/*
 * Row for one merge requirement: it shows the needed item's name, its picture on the Tu button,
 * and the count held over the count needed, so curItemCount 3 and needItemCount 5 read 3/5 after
 * the label prefix.
 */
using UnityEngine;

public class GroupForZhuagnBeiHeChengList : CLUIGroup 
{
	protected override string sprites()
    {
        return @"
		Tu,			Tu,			Button;
		Name,		Name,		Label;
		ShuLiang,	ShuLiang,	Label;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }
	public override void Initialize()
	{
		base.Initialize ();
	}
	public void SetGroup(GeneralView.MergeItem netAnalysis)
	{
		this.GetSprite<SpriteText>("Name").Text=netAnalysis.needItemName;
		this.GetSprite<SpriteText>("ShuLiang").Text=  "需求数量:"+ netAnalysis.curItemCount.ToString()+"/"+netAnalysis.needItemCount.ToString();
		GUIUtils.SetButtonTexture(this.GetSprite<UIButton>("Tu"),netAnalysis.needItemPic);
	}
}
