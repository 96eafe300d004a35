// Stands in for EZ GUI's SpriteText: a text label whose extents follow its text, character size and anchor.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
	public enum Anchor_Pos
	{
		Upper_Left,
		Upper_Center,
		Upper_Right,
		Middle_Left,
		Middle_Center,
		Middle_Right,
		Lower_Left,
		Lower_Center,
		Lower_Right,
	}

	public string text = "";
	public Color color = Color.white;
	public float characterSize = 1f;
	public Anchor_Pos anchor = Anchor_Pos.Upper_Left;

	protected bool m_started;

	public string Text
	{
		get { return text; }
		set { text = value; }
	}

	public Color Color
	{
		get { return color; }
		set { SetColor(value); }
	}

	public Anchor_Pos Anchor
	{
		get { return anchor; }
		set { anchor = value; }
	}

	public void SetColor(Color c)
	{
		color = c;
	}

	public void SetCharacterSize(float size)
	{
		characterSize = size;
	}

	// Width and height of the laid-out text: a full-width (CJK) glyph is characterSize wide, any other half that.
	public Vector2 PixelSize
	{
		get
		{
			float w = 0, lineW = 0;
			int lines = 1;
			string s = text ?? "";
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\n')
				{
					lines++;
					lineW = 0;
					continue;
				}
				lineW += (s[i] > 0xFF ? 1f : 0.5f) * characterSize;
				if (lineW > w)
					w = lineW;
			}
			return new Vector2(w, s.Length == 0 ? 0 : lines * characterSize);
		}
	}

	public Vector3 TopLeft
	{
		get
		{
			Vector2 size = PixelSize;
			return new Vector3(-size.x * HorizontalFraction(), size.y * (1f - VerticalFraction()), 0);
		}
	}

	public Vector3 BottomRight
	{
		get
		{
			Vector2 size = PixelSize;
			return new Vector3(size.x * (1f - HorizontalFraction()), -size.y * VerticalFraction(), 0);
		}
	}

	// Share of the width left of the anchor point and of the height below it.
	float HorizontalFraction()
	{
		switch (anchor)
		{
			case Anchor_Pos.Upper_Center:
			case Anchor_Pos.Middle_Center:
			case Anchor_Pos.Lower_Center:
				return 0.5f;
			case Anchor_Pos.Upper_Right:
			case Anchor_Pos.Middle_Right:
			case Anchor_Pos.Lower_Right:
				return 1f;
			default:
				return 0f;
		}
	}

	float VerticalFraction()
	{
		switch (anchor)
		{
			case Anchor_Pos.Middle_Left:
			case Anchor_Pos.Middle_Center:
			case Anchor_Pos.Middle_Right:
				return 0.5f;
			case Anchor_Pos.Lower_Left:
			case Anchor_Pos.Lower_Center:
			case Anchor_Pos.Lower_Right:
				return 0f;
			default:
				return 1f;
		}
	}

	protected virtual void Awake()
	{
		if (text == null)
			text = "";
	}

	protected void Start()
	{
		if (!m_started)
			Init();
	}

	protected virtual void Init()
	{
		m_started = true;
	}
}
