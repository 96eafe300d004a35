/*
 * Scroll list of barrack training cards. SetList clears the list, then builds a card from the
 * "ItemResource" prefab for each of the six tiers whose coin cost is not zero. Each card is
 * initialized, added to the list and filled through SetXunLianKa with its fixed tier index. The
 * scroll camera is updated last.
 */
using UnityEngine;

public class XunLianList : CLUIList
{
	protected override string sprites()
	{
		return string.Empty;
	}
	
	protected override string resources()
	{
		return @"
		ItemResource,	UIPrefabs/UIForCamp/UIXunLianKaForCamp,	Group;
		";
	}
	
	public override void Initialize()
	{
		base.Initialize();

		// Three columns by two rows per container, so all six possible cards fit in one container.
		xCountForEachContainer = 3;
		yCountForEachContainer = 2;
	}

	public void SetList(Barrack.GetAddKind netAnalysis)
	{
		ClearList();

		// A coin cost of zero means the tier is skipped. The cards that remain keep their fixed
		// names and indexes, so if coin_1 is 0, card 3 is missing but card 4 still maps to the
		// 2-hour fields. Each card is initialized before SetXunLianKa so that its button is wired.
		if(netAnalysis.sysBarrack.coin_5 != 0)
		{
			Load("ItemResource", "haveshibing1");
			
			GetSprite<CLUIGroup>("haveshibing1").Initialize();
			
			PutGroupToList(GetSprite<CLUIGroup>("haveshibing1"));

			GetSprite<XunLianKa>("haveshibing1").SetXunLianKa(netAnalysis.sysBarrack, 1, netAnalysis.addKind);
		}
		if(netAnalysis.sysBarrack.coin_30 != 0)
		{
			Load("ItemResource", "haveshibing2");
			
			GetSprite<CLUIGroup>("haveshibing2").Initialize();
			
			PutGroupToList(GetSprite<CLUIGroup>("haveshibing2"));

			GetSprite<XunLianKa>("haveshibing2").SetXunLianKa(netAnalysis.sysBarrack, 2, netAnalysis.addKind);
		}
		if(netAnalysis.sysBarrack.coin_1 != 0)
		{
			Load("ItemResource", "haveshibing3");
			
			GetSprite<CLUIGroup>("haveshibing3").Initialize();
			
			PutGroupToList(GetSprite<CLUIGroup>("haveshibing3"));

			GetSprite<XunLianKa>("haveshibing3").SetXunLianKa(netAnalysis.sysBarrack, 3, netAnalysis.addKind);
		}
		if(netAnalysis.sysBarrack.coin_2 != 0)
		{
			Load("ItemResource", "haveshibing4");
			
			GetSprite<CLUIGroup>("haveshibing4").Initialize();
			
			PutGroupToList(GetSprite<CLUIGroup>("haveshibing4"));

			GetSprite<XunLianKa>("haveshibing4").SetXunLianKa(netAnalysis.sysBarrack, 4, netAnalysis.addKind);
		}
		if(netAnalysis.sysBarrack.coin_4 != 0)
		{
			Load("ItemResource", "haveshibing5");
			
			GetSprite<CLUIGroup>("haveshibing5").Initialize();
			
			PutGroupToList(GetSprite<CLUIGroup>("haveshibing5"));

			GetSprite<XunLianKa>("haveshibing5").SetXunLianKa(netAnalysis.sysBarrack, 5, netAnalysis.addKind);
		}
		if(netAnalysis.sysBarrack.coin_10 != 0)
		{
			Load("ItemResource", "haveshibing6");
			
			GetSprite<CLUIGroup>("haveshibing6").Initialize();
			
			PutGroupToList(GetSprite<CLUIGroup>("haveshibing6"));

			GetSprite<XunLianKa>("haveshibing6").SetXunLianKa(netAnalysis.sysBarrack, 6, netAnalysis.addKind);
		}
		// Runs after all cards are added, so the view matches the final number of cards.
		scrollList.UpdateCamera();
	}
}
