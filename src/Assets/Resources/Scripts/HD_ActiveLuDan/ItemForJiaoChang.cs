/*
 * Sets up a training-ground entry. Both child groups are parented and initialized before the
 * GetCurStatus request is sent, and that request is given the NormalGroup sprite typed as
 * NormalGroupForJiaoChang.
 */
using UnityEngine;

///<summary>
///教场条目
/// </summary>
public class ItemForJiaoChang : CLUIItem
{

	protected override string sprites ()
	{
		return @"
		NormalGroup,	NormalGroup,	Group;
		XunLianGroup,	XunLianGroup,	Group;
		";
	}
	
	protected override string resources ()
	{
		return string.Empty;
	}
	
	public override void Initialize ()
	{
		base.Initialize ();
		HideAllSprite();
		
		GetSprite<CLUIGroup>("NormalGroup").SetParent(this);
		GetSprite<CLUIGroup>("NormalGroup").Initialize();
		GetSprite<CLUIGroup>("XunLianGroup").SetParent(this);
		GetSprite<CLUIGroup>("XunLianGroup").Initialize();
		gamelogic.SendMsg(new NetGround.GetCurStatus(GetSprite<NormalGroupForJiaoChang>("NormalGroup")));
	}
}
