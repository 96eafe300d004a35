/*
 * Horizontal list of player heads. Initialize sets a 640 by 149 view with 116 by 149 cells, five
 * across and one down, before base setup. SetList clears the list, then loads one
 * UIJuntuanForListHead group per player in the reply, named player0, player1 and so on. It
 * initializes each group, fills it and adds it, then pads with empty cells and refreshes the
 * camera.
 */
using UnityEngine;

/// <summary>
/// list, 显示军团成员列表
/// </summary>
public class UIForJuntuanList : CLUIList
{
	#region Inherited
	
	int length;
	protected override string sprites()
	{
		return string.Empty;
	}

	protected override string resources()
	{
		return @"
		UIJuntuanForListHead,UIPrefabs/UIForJunJiYing/UIJuntuanForListHead,Group;
		";
	}

	public override void Initialize()
	{
		// These sizes and counts are set before base.Initialize so the base setup uses them.
		transform.GetComponent<CLScrollList>().viewableArea = new Vector2(
			640,149);
		transform.GetComponent<CLScrollList>().containerSize = new Vector2(
			116,149);
		xCountForEachContainer = 5;
		yCountForEachContainer = 1;
		
		base.Initialize();
	}
		
	/// <summary>
	/// Left empty, so this list does nothing of its own on first creation or on page scroll.
	/// </summary>
	protected override void FirstCreatListContainer()
	{
	}
	
	protected override void ScrollToPage(int curPage, int pageCount)
	{
	}
	//设置列表
	public void SetList(NetJunTuanZhengBa.GetCurStatus netAnalysis)
	{
		// Clearing first makes each status reply replace the rows instead of appending to them.
		ClearList();
		length = netAnalysis.player.Length;
		for(int i = 0; i < length; i++)
		{
			Load("UIJuntuanForListHead","player"+i.ToString());
			GetSprite<UIForJuntuanPlayerGroup>("player"+i.ToString()).Initialize();
			GetSprite<UIForJuntuanPlayerGroup>("player"+i.ToString()).SetParent(this);
			GetSprite<UIForJuntuanPlayerGroup>("player"+i.ToString()).SetGroup(netAnalysis.player[i]);
			
			PutGroupToList(GetSprite<UIForJuntuanPlayerGroup>("player"+i.ToString()));
			
			}
		FillEmptyToList();
		scrollList.UpdateCamera();
		}
	#endregion
	}
