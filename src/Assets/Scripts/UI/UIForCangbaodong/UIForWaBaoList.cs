/*
 * Fills a scroll list with one baowuListGroup per item of a dig reply, laid out 3 by 2 per
 * container. Both create methods clear the list first, then for each index load a group named
 * baowu plus the index, initialize it, fill it from the reply arrays at that index and add it to
 * the list. The scroll camera is updated after all groups are added.
 */
using UnityEngine;

public class UIForWaBaoList : CLUIList
{
	protected override string sprites()
	{
		return string.Empty;
	}
	
	protected override string resources()
	{
		return
			@"
		baowuListGroup,		UIPrefabs/UIForCangbaodong/baowuListGroup,		Group;
		";
	}

	public override void Initialize()
	{
		base.Initialize();
		xCountForEachContainer = 3;
		yCountForEachContainer = 2;
	}
	
	public void CreateList(NetCangbaodong.free_dig_press netAnalysis)
	{
		ClearList();
		
		// itemCount bounds the loop, so nFinalName, itemQtyArray, itemTimesArray and itemPicArray
		// must each hold at least itemCount entries or indexing throws.
		for (int i = 0; i < netAnalysis.itemCount; ++i)
		{

			// Names repeat across calls (baowu0, baowu1, ...), which is why ClearList has to run
			// first.
			Load("baowuListGroup", "baowu" + i.ToString() );
			GetSprite<UIForbaowuListGroup> ("baowu" + i.ToString ()).Initialize ();
			GetSprite<UIForbaowuListGroup> ("baowu" + i.ToString ()).Create (netAnalysis.nFinalName [i], netAnalysis.itemQtyArray [i], netAnalysis.itemTimesArray [i], netAnalysis.itemPicArray [i]);
			PutGroupToList (GetSprite<UIForbaowuListGroup>("baowu" + i.ToString()) );
		}
		
		scrollList.UpdateCamera();
	}

	public void CreateYuanbaoWabaoList(NetCangbaodong.dlgbygold_ok netAnalysis)
	{
		ClearList();
		
		for (int i = 0; i < netAnalysis.itemCount; ++i)
		{
			Load("baowuListGroup", "baowu" + i.ToString() );
			GetSprite<UIForbaowuListGroup> ("baowu" + i.ToString ()).Initialize ();
			GetSprite<UIForbaowuListGroup> ("baowu" + i.ToString ()).Create (netAnalysis.nFinalName [i], netAnalysis.itemQtyArray [i], netAnalysis.itemTimesArray [i], netAnalysis.itemPicArray [i]);
			PutGroupToList (GetSprite<UIForbaowuListGroup>("baowu" + i.ToString()) );
		}
		
		scrollList.UpdateCamera();
		// Only the gold-dig list calls FillEmptyToList, and it does so after the camera update.
		FillEmptyToList ();
	}
}
