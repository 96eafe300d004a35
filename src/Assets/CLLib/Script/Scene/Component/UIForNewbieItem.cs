/*
 * Holds the guide's Normal and ZhaoMu groups. ZhaoMu is the name that UIForNewbieHotel shows on
 * its HotelItem.
 */
using UnityEngine;

/// <summary>
/// 新手引导 item
/// </summary>
public class UIForNewbieItem : CLUIItem {

	
	//初始化加载
	protected override string resources()
	{
		string str = string.Empty ;
		return str;
	}
	
	//初始化创建
	protected override string sprites()
	{
		string str = @"
		Normal,		Normal,		Group;
		ZhaoMu,		ZhaoMu,		Group;
		";

		return str;
	}
	
	public override void Initialize()
	{
		base.Initialize();
	}
}
