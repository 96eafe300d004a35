/*
 * Card for one lineup that shows its text and picture, plus a chuo marker unless lineup_iso is 1.
 */
using UnityEngine;

public class ZhenFaGroupForBuZhenList : CLUIGroup 
{
	/// <summary>
	/// Kept so the lineup panel can set lineup_iso and re-render the card with the same object.
	/// </summary>
	public GeneralView.WarMethod zhenfa;
	protected override string sprites ()
	{
		return @"
		aoyi,		aoyi,		Label;
		beike,		beike,		Label;
		kezhi,		kezhi,		Label;
		xiaohuangdi,xiaohuangdi,Button;
		chuo,		chuo,		Button;
		";
	}
	protected override string resources ()
	{
		return string.Empty;
	}
	public void SetZhenfaGroup(GeneralView.WarMethod _zhenfa)
	{
		zhenfa = _zhenfa;
		GetSprite<SpriteText>("aoyi").Text = "奥义：" + zhenfa.descr;
		GetSprite<SpriteText>("beike").Text = "被克：" + zhenfa.suppressed_name;
		GetSprite<SpriteText>("kezhi").Text = "克制：" + zhenfa.suppress_name;
		GUIUtils.SetButtonTexture(GetSprite("xiaohuangdi") as UIButton, zhenfa.pic);
		// lineup_iso 1 hides the marker; any other value shows it.
		if (zhenfa.lineup_iso == 1)
		{
			GetSprite("chuo").transform.localScale = Vector3.zero;
		}
		else
		{
			GetSprite("chuo").transform.localScale = Vector3.one;
		}
	}
}
