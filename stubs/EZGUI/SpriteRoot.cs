// Stands in for EZ GUI's SpriteRoot: the base of every EZ GUI sprite (size, colour, texture, UVs, offset).
using UnityEngine;

public abstract class SpriteRoot : MonoBehaviour
{
	public float width;
	public float height;
	public Color color = Color.white;

	[SerializeField]
	protected Texture2D texture;
	[SerializeField]
	protected Rect uvRect = new Rect(0, 0, 1, 1);
	[SerializeField]
	protected Vector3 offset;

	public void SetTexture(Texture2D tex)
	{
		texture = tex;
	}

	public void SetUVs(Rect uv)
	{
		uvRect = uv;
	}

	public void SetSize(float w, float h)
	{
		width = w;
		height = h;
	}

	public void SetColor(Color c)
	{
		color = c;
	}

	public void SetOffset(Vector3 o)
	{
		offset = o;
	}
}
