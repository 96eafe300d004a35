// Stands in for EZ GUI's UIListItemContainer: the root of one item of a UIScrollList, sized by the sprites it holds.
using UnityEngine;

public class UIListItemContainer : MonoBehaviour
{
	// Width and height of the item: the largest sprite in it.
	internal Vector2 ItemSize
	{
		get
		{
			Vector2 size = Vector2.zero;
			foreach (SpriteRoot s in GetComponentsInChildren<SpriteRoot>())
			{
				if (s.width > size.x)
					size.x = s.width;
				if (s.height > size.y)
					size.y = s.height;
			}
			return size;
		}
	}
}
