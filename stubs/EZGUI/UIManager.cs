// Stands in for EZ GUI's UIManager: the scene's one UI manager and the camera through which the UI is seen.
using UnityEngine;

public class UIManager : MonoBehaviour
{
	static UIManager s_Instance;

	protected Camera m_rayCamera;

	public static UIManager instance
	{
		get
		{
			if (s_Instance == null)
				s_Instance = new GameObject("UIManager").AddComponent<UIManager>();
			return s_Instance;
		}
	}

	public Camera rayCamera
	{
		get
		{
			if (m_rayCamera == null)
			{
				GameObject go = GameObject.FindWithTag("UICamera");
				if (go != null)
					m_rayCamera = go.GetComponent<Camera>();
			}
			return m_rayCamera;
		}
	}
}
