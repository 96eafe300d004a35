/*
 * Moves its object right by m_nTanxianzheSpeed each frame after SetStart until the travelled
 * distance reaches m_nTanxianzheRange, using the same stepping as UIForTanxianzhe but with no
 * frame animation.
 */
using UnityEngine;

public class UIForTanxianzheShadow : MonoBehaviour 
{
	public int m_nTanxianzheSpeed = 2;//士兵速度
	public int m_nTanxianzheRange = 120;
	public bool moveLock = false;
	/// <summary>
	/// Starts equal to the range, so the object stays still until SetStart sets it to 0.
	/// </summary>
	public int m_nTanxianzheDistance = 120;
	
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
	}
	
	void LoopTanxianzhe()
	{
		if (IsMove())
		{
			Move();
		}
	}

	// Update is called once per frame
	void Update () 
	{
		LoopTanxianzhe();
	}
}
