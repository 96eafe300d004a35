// Stands in for EZ GUI's POINTER_INFO and EZInputDelegate: what a control's input delegate is told about the pointer.
using UnityEngine;

public struct POINTER_INFO
{
	public enum INPUT_EVENT
	{
		NO_CHANGE,
		PRESS,
		RELEASE,
		TAP,
		DRAG,
	}

	public INPUT_EVENT evt;
	public Vector3 devicePos;
	public Vector3 origPos;
}

public delegate void EZInputDelegate(ref POINTER_INFO ptr);
