// Stands in for EZ GUI's UIProgressBar: a bar filled from its left edge to Value (0..1) of its width.
using UnityEngine;

public class UIProgressBar : SpriteRoot
{
	[SerializeField]
	protected float m_value;

	public float Value
	{
		get { return m_value; }
		set { m_value = Mathf.Clamp01(value); }
	}

	public Vector2 TopLeft
	{
		get { return new Vector2(0, height / 2f); }
	}

	public Vector2 BottomRight
	{
		get { return new Vector2(width * m_value, -height / 2f); }
	}
}
