/*
 * Barrack version of the planting-options group. SendXunLianMsg sends Barrack.GetAddKind. A reply
 * with flag 1 switches the parent item to its "XunLian" view and fills the XunLianList with
 * training cards, while other flags change nothing. The close button switches the parent
 * BarrackItemForBarrack back to "Normal".
 */
using UnityEngine;

public class XunLianGroupForBarrack : CLUIGroup
{
	protected override string sprites()
	{
		return @"
		guanbi,		guanbi,		Button;
		ScrollList,	ScrollList,	List;
		";
	}

	protected override string resources()
	{
		return string.Empty;
	}

	public override void Initialize()
	{
		base.Initialize();

		InitButton();

		InitList();
	}

	private void InitButton()
	{
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
	}

	private void InitList()
	{
		GetSprite<CLUIList>("ScrollList").SetParent(this);
		GetSprite<CLUIList>("ScrollList").Initialize();
	}

	public void SendXunLianMsg()
	{
		((MainForMyCountry)gamelogic).SendMsg(new Barrack.GetAddKind(this));
	}

	public void RecvNetBarrack_GetAddKind(Barrack.GetAddKind netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{
			((CLUIItem)uiParent).ShowSprite("XunLian", true);

			GetSprite<XunLianList>("ScrollList").SetList(netAnalysis);
		}
	}

	private void OnGuanBi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_call_off");

		((BarrackItemForBarrack)uiParent).ShowSprite("Normal", true);
	}
}
