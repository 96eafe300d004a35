/*
 * Hospital building entry that holds two sibling groups, "Normal" and "XunLian". It parents and
 * initialises both, and calls SendMsg on the Normal group right after that group's Initialize.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;


public class HospitalItem : CLUIItem {
	#region Methods
	public HospitalItem() {}
	protected override string sprites()
	{
		return @"
		Normal,		Normal,		Group;
		XunLian,	XunLian,	Group;
		";
	}

	protected override string resources()
	{
		return string.Empty;
	}

	public override void Initialize()
	{
		base.Initialize();
		InitGroup();
	}

	void InitGroup()
	{
		GetSprite<CLUIGroup>("Normal").SetParent(this);
		GetSprite<CLUIGroup>("Normal").Initialize();
		GetSprite<NormalGroupForHos>("Normal").SendMsg();
		GetSprite<CLUIGroup>("XunLian").SetParent(this);
		GetSprite<CLUIGroup>("XunLian").Initialize();	
	}


	#endregion
}
