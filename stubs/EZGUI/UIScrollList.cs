// Stands in for EZ GUI's UIScrollList: a list that parents its items under itself, lays them out along its orientation and scrolls them.
using System.Collections.Generic;
using UnityEngine;

public class UIScrollList : MonoBehaviour
{
	public enum ORIENTATION
	{
		HORIZONTAL,
		VERTICAL,
	}

	public delegate void ListMovingDelegate(UIScrollList list, POINTER_INFO ptr);
	public delegate void ListEndMovedDelegate();

	public ORIENTATION orientation;
	public Vector2 viewableArea;
	public float itemSpacing;
	public bool spacingAtEnds = true;
	/// <summary>
	/// Nothing in this stub reads this coefficient, and the list never coasts after a drag, unlike
	/// EZ GUI, where it sets how fast a flicked list slows down.
	/// </summary>
	public float scrollDecelCoef = 0.04f;
	public ListMovingDelegate listmovingdelegate;
	public ListEndMovedDelegate listendmoveddelegate;

	protected List<UIListItemContainer> items = new List<UIListItemContainer>();
	protected float scrollPos;

	public int Count
	{
		get { return items.Count; }
	}

	public float ScrollPosition
	{
		get { return scrollPos; }
	}

	public void AddItem(GameObject itemGO)
	{
		UIListItemContainer item = itemGO.GetComponent<UIListItemContainer>();
		if (item == null)
			item = itemGO.AddComponent<UIListItemContainer>();
		AddItem(item);
	}

	public void AddItem(UIListItemContainer item)
	{
		item.transform.parent = transform;
		items.Add(item);
		PositionItems();
	}

	public UIListItemContainer GetItem(int index)
	{
		return items[index];
	}

	public void RemoveItem(UIListItemContainer item, bool destroy)
	{
		if (!items.Remove(item))
			return;
		if (destroy)
			Destroy(item.gameObject);
		PositionItems();
	}

	public void ClearList(bool destroy)
	{
		if (destroy)
		{
			foreach (UIListItemContainer item in items)
			{
				if (item != null)
					Destroy(item.gameObject);
			}
		}
		items.Clear();
		scrollPos = 0;
	}

	// pos: 0 shows the start of the list, 1 its end.
	public void ScrollListTo(float pos)
	{
		scrollPos = Mathf.Clamp01(pos);
		PositionItems();
	}

	public void UpdateCamera()
	{
		PositionItems();
	}

	float ViewLength()
	{
		return orientation == ORIENTATION.HORIZONTAL ? viewableArea.x : viewableArea.y;
	}

	float ItemLength(UIListItemContainer item)
	{
		Vector2 size = item.ItemSize;
		return orientation == ORIENTATION.HORIZONTAL ? size.x : size.y;
	}

	float ContentLength()
	{
		float length = spacingAtEnds ? itemSpacing : -itemSpacing;
		foreach (UIListItemContainer item in items)
		{
			if (item != null)
				length += ItemLength(item) + itemSpacing;
		}
		return Mathf.Max(0, length);
	}

	// Items follow one another from the start of the viewable area (left, or top), shifted by the scroll position.
	void PositionItems()
	{
		float scrollable = Mathf.Max(0, ContentLength() - ViewLength());
		float cursor = -ViewLength() / 2f + (spacingAtEnds ? itemSpacing : 0) - scrollPos * scrollable;
		foreach (UIListItemContainer item in items)
		{
			if (item == null)
				continue;
			float length = ItemLength(item);
			float center = cursor + length / 2f;
			Vector3 p = item.transform.localPosition;
			item.transform.localPosition = orientation == ORIENTATION.HORIZONTAL ? new Vector3(center, 0, p.z) : new Vector3(0, -center, p.z);
			cursor += length + itemSpacing;
		}
	}
}
