/*
 * Moves an animated sprite to the right and steps it through frames of a texture sheet. Start
 * clones a UIButton prefab under this transform, gives it the tanxianzhe texture sized to one cell
 * of a 4 by 2 grid and sets the first UV rect. SetStart resets the travelled distance and unlocks
 * movement; each Update then moves m_nTanxianzheSpeed units until m_nTanxianzheRange is reached,
 * advancing a frame every DefaultLockTime moves.
 */
using UnityEngine;

public class UIForTanxianzhe : MonoBehaviour 
{
	public int m_nTanxianzheSpeed = 2;//士兵速度
	public int m_nTanxianzheRange = 120;
	public bool moveLock = false;
	/// <summary>
	/// Starts equal to the range, so nothing moves before SetStart; with the defaults a run is 120
	/// / 2 = 60 moves.
	/// </summary>
	public int m_nTanxianzheDistance = 120;
	
	public Texture2D tanxianzhe;
	private readonly int DefaultLockTime = 5;

	Vector2 singleButtonSize;
	Vector2 buttonSize = new Vector2 (390, 167);
	float textureSpriteNumX = 4f;
	float textureSpriteNumY = 2f;
	GameObject tempObject;

	private float x;
	private float y;
	private int lockTimes;

	bool IsMove()
	{
		if (moveLock)
		{
			if (m_nTanxianzheDistance < m_nTanxianzheRange)
			{
				m_nTanxianzheDistance += m_nTanxianzheSpeed;
				return true;
			}
			moveLock = false;
			return false;
		}
		return false;
	}
	
	public void SetStart()
	{
		m_nTanxianzheDistance = 0;
		moveLock = true;
	}
	
	void Move()
	{
		transform.position += new Vector3(m_nTanxianzheSpeed, 0f, 0f);

		if (--lockTimes <= 0)
		{
			lockTimes = DefaultLockTime;
			// x steps a quarter of the sheet every 5 moves: 0, 0.25, 0.5, 0.75, then back to 0. y
			// is raised by 0.5, but the check right after sets it back to 0, so the UV row stays
			// at 0.
			x += 0.25f;
			if (x >= 1)
			{
				x = 0;
				y += 0.5f;
				if (y >= 0f)
				{
					y = 0f;
				}
			}
			SetUV();
		}
	}
	
	void LoopTanxianzhe()
	{
		if (IsMove())
		{
			Move();
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		// One cell is 390 / 4 by 167 / 2, that is 97.5 by 83.5.
		singleButtonSize = new Vector2 (buttonSize.x / textureSpriteNumX, buttonSize.y / textureSpriteNumY);
		tempObject = GUIUtils.LoadAndCloneUI("Normal/SingleNumber", this.transform);
		tempObject.GetComponent<UIButton>().SetTexture(tanxianzhe);
		tempObject.GetComponent<UIButton>().SetSize(singleButtonSize.x, singleButtonSize.y);
		x = 0;
		y = 0;
		lockTimes = DefaultLockTime;
		SetUV ();
	}
	
	private void SetUV()
	{
		tempObject.GetComponent<UIButton>().SetUVs(new Rect(x, y, 0.25f, 0.5f));
	}

	// Update is called once per frame
	void Update () 
	{
		LoopTanxianzhe();
	}
}
