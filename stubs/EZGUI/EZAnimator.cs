// Stands in for EZ GUI's EZAnimator: the hidden object whose Update advances every running EZAnimation each frame.
using System.Collections.Generic;
using UnityEngine;

public class EZAnimator : MonoBehaviour
{
	static EZAnimator s_Instance;

	readonly List<EZAnimation> animations = new List<EZAnimation>();

	internal static EZAnimator instance
	{
		get
		{
			if (s_Instance == null)
			{
				GameObject go = new GameObject("EZAnimator");
				DontDestroyOnLoad(go);
				s_Instance = go.AddComponent<EZAnimator>();
			}
			return s_Instance;
		}
	}

	// A new animation of a subject replaces the one of the same kind already running on it.
	internal void Add(EZAnimation anim)
	{
		animations.RemoveAll(a => a.subject == anim.subject && a.type == anim.type);
		if (anim.Step(0))
			animations.Add(anim);
	}

	void Update()
	{
		float dt = Time.deltaTime;
		for (int i = 0; i < animations.Count; i++)
		{
			if (!animations[i].Step(dt))
			{
				animations.RemoveAt(i);
				i--;
			}
		}
	}
}
