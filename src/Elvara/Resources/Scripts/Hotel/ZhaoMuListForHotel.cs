/*
 * Rebuilds the three-card recruit list, three per page, from a Kind reply. Each slot is loaded,
 * initialized and put in the list. It is then filled either with its general and 1-based index or
 * as an empty card, and finally the camera is refreshed.
 */
using UnityEngine;
using NetHotel;

public class ZhaoMuListForHotel : CLUIList
{
	protected override string sprites()
	{
		return string.Empty;
	}
	protected override string resources()
	{
		return @"
		ItemResource,	UIPrefabs/UIForHotel/UIWuJiangKaForKeZhan,	Group;
		";
	}
	
	public override void Initialize()
	{
		base.Initialize();
		xCountForEachContainer = 3;
		yCountForEachContainer = 1;
		
		
	}
	
	
	public void SetList(NetHotel.Kind netAnalysis)
	{
		ClearList();
		Load("ItemResource", "havegeneral1");
		GetSprite<CLUIGroup>("havegeneral1").Initialize();
		PutGroupToList(GetSprite<CLUIGroup>("havegeneral1"));
		// The card was added to the list before this check, so an empty slot still takes its place
		// and the list keeps three entries in slot order.
		if (netAnalysis.havegeneral1)
		{
			GetSprite<WuJiangKaGroupForHotel>("havegeneral1").SetWuJiangKa(netAnalysis.general1,1);
		}
		else
		{
			GetSprite<WuJiangKaGroupForHotel>("havegeneral1").SetKongWuJiangKa();
		}
		
		Load("ItemResource", "havegeneral2");
		GetSprite<CLUIGroup>("havegeneral2").Initialize();
		PutGroupToList(GetSprite<CLUIGroup>("havegeneral2"));
		if (netAnalysis.havegeneral2)
		{
			GetSprite<WuJiangKaGroupForHotel>("havegeneral2").SetWuJiangKa(netAnalysis.general2,2);
		}
		else
		{
			GetSprite<WuJiangKaGroupForHotel>("havegeneral2").SetKongWuJiangKa();
		}
		
		Load("ItemResource", "havegeneral3");
		GetSprite<CLUIGroup>("havegeneral3").Initialize();
		PutGroupToList(GetSprite<CLUIGroup>("havegeneral3"));
		if (netAnalysis.havegeneral3)
		{
			GetSprite<WuJiangKaGroupForHotel>("havegeneral3").SetWuJiangKa(netAnalysis.general3,3);
		}
		else
		{
			GetSprite<WuJiangKaGroupForHotel>("havegeneral3").SetKongWuJiangKa();
		}
		scrollList.UpdateCamera();
	}
}
