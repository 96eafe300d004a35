using UnityEngine;

/// <summary>
/// Group that wraps one label named LabelVIPInfo and lets callers replace that label's text.
/// </summary>
public class LabelVIPInfo : CLUIGroup {
	protected override string sprites ()
	{
		return @"
		LabelVIPInfo,LabelVIPInfo,Label;
		";
	}
	protected override string resources ()
	{
		return string.Empty;
	}

	public override void Initialize ()
	{
		base.Initialize ();
	}

	public void setLabelInfo (string Info)
	{
		// Overwrites the whole label text with the given string.
		GetSprite<SpriteText>("LabelVIPInfo").Text = Info;	
	}
}
