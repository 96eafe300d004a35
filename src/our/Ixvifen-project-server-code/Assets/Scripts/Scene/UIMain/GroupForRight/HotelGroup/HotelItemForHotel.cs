/*
 * Hotel tab item holding the Normal and ZhaoMu groups. Each group is parented to this item before
 * its Initialize, and Normal requests the current hotel status right after initializing.
 */
using UnityEngine;

// 宾馆选项卡
public class HotelItemForHotel : CLUIItem
{
	protected override string sprites()
	{
		return
		@"
		Normal,		Normal,		Group;
		ZhaoMu,		ZhaoMu,		Group;
		";
	}
	
	protected override string resources()
	{
		return string.Empty;
	}
	
	public HotelItemForHotel()
	{
	}
	
	public override void Initialize()
	{
		base.Initialize();	
		InitGroup();
	}
	
	private void InitGroup()
	{
		GetSprite<CLUIGroup>("Normal").SetParent(this);
		GetSprite<CLUIGroup>("Normal").Initialize();
        GetSprite<NormalGroupForHotel>("Normal").SendMsg();
		GetSprite<CLUIGroup>("ZhaoMu").SetParent(this);
		GetSprite<CLUIGroup>("ZhaoMu").Initialize();
	}

}
