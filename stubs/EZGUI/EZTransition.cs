// Stands in for EZ GUI's EZTransition and AnimParams: a named set of animations of one subject, started together.
using System.Collections.Generic;
using UnityEngine;

public class AnimParams
{
	public float delay;
	public float duration;
	public EZAnimation.EASING_TYPE easing;
	public EZAnimation.ANIM_MODE mode;
	public Vector3 vec;
	public Vector3 vec2;
	public Color color;
	public Color color2;
}

public class EZTransition
{
	readonly string name;
	public GameObject MainSubject;

	readonly List<EZAnimation.ANIM_TYPE> types = new List<EZAnimation.ANIM_TYPE>();
	readonly List<AnimParams> elements = new List<AnimParams>();

	public EZTransition(string name)
	{
		this.name = name;
	}

	public AnimParams AddElement(EZAnimation.ANIM_TYPE type)
	{
		AnimParams p = new AnimParams();
		types.Add(type);
		elements.Add(p);
		return p;
	}

	public void Start()
	{
		for (int i = 0; i < elements.Count; i++)
			EZAnimator.instance.Add(new EZAnimation(types[i], MainSubject, elements[i]));
	}
}
