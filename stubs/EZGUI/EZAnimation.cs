// Stands in for EZ GUI's EZAnimation: one running animation of a subject (fade of its sprite, or scale) from a start to an end value.
using UnityEngine;

public class EZAnimation
{
	public enum ANIM_TYPE
	{
		FadeSprite,
		Scale,
	}

	public enum EASING_TYPE
	{
		Linear,
		CubicIn,
		SinusoidalOutIn,
	}

	public enum ANIM_MODE
	{
		FromTo,
	}

	internal readonly ANIM_TYPE type;
	internal readonly GameObject subject;
	readonly AnimParams parms;
	float elapsed;

	internal EZAnimation(ANIM_TYPE type, GameObject subject, AnimParams parms)
	{
		this.type = type;
		this.subject = subject;
		this.parms = parms;
	}

	// Advances the animation by dt seconds and applies its value; returns false once the end value is applied.
	internal bool Step(float dt)
	{
		if (subject == null)
			return false;
		elapsed += dt;
		if (elapsed < parms.delay)
			return true;
		float t = parms.duration > 0 ? (elapsed - parms.delay) / parms.duration : 1f;
		if (t >= 1f)
		{
			Apply(1f);
			return false;
		}
		Apply(Ease(parms.easing, t));
		return true;
	}

	void Apply(float f)
	{
		switch (type)
		{
			case ANIM_TYPE.FadeSprite:
				Color c = new Color(
					parms.color.r + (parms.color2.r - parms.color.r) * f,
					parms.color.g + (parms.color2.g - parms.color.g) * f,
					parms.color.b + (parms.color2.b - parms.color.b) * f,
					parms.color.a + (parms.color2.a - parms.color.a) * f);
				foreach (SpriteRoot s in subject.GetComponents<SpriteRoot>())
					s.SetColor(c);
				break;
			case ANIM_TYPE.Scale:
				subject.transform.localScale = parms.vec + (parms.vec2 - parms.vec) * f;
				break;
		}
	}

	static float Ease(EASING_TYPE easing, float t)
	{
		switch (easing)
		{
			case EASING_TYPE.CubicIn:
				return t * t * t;
			case EASING_TYPE.SinusoidalOutIn:
				if (t < 0.5f)
					return 0.5f * Mathf.Sin(t * Mathf.PI);
				return 1f - 0.5f * Mathf.Cos((2f * t - 1f) * Mathf.PI / 2f);
			default:
				return t;
		}
	}
}
