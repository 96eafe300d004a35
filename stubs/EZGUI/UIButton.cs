// Stands in for EZ GUI's UIButton: a sprite that, when pressed, calls its input delegate and then scriptWithMethodToInvoke.methodToInvoke by name.
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

public class UIButton : SpriteRoot
{
	public enum CONTROL_STATE
	{
		NORMAL,
		ACTIVE,
		DISABLED,
	}

	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke = "";

	protected CONTROL_STATE m_ctrlState;
	protected EZInputDelegate inputDelegate;

	public CONTROL_STATE controlState
	{
		get { return m_ctrlState; }
	}

	public void SetControlState(CONTROL_STATE s)
	{
		m_ctrlState = s;
	}

	public void SetInputDelegate(EZInputDelegate del)
	{
		inputDelegate = del;
	}

	// A person's press and release on the button: PRESS, then TAP, then the method to invoke. A disabled button ignores it.
	public void Press()
	{
		if (m_ctrlState == CONTROL_STATE.DISABLED)
			return;

		POINTER_INFO ptr = new POINTER_INFO();
		ptr.evt = POINTER_INFO.INPUT_EVENT.PRESS;
		m_ctrlState = CONTROL_STATE.ACTIVE;
		if (inputDelegate != null)
			inputDelegate(ref ptr);

		ptr.evt = POINTER_INFO.INPUT_EVENT.TAP;
		if (m_ctrlState == CONTROL_STATE.ACTIVE)
			m_ctrlState = CONTROL_STATE.NORMAL;
		if (inputDelegate != null)
			inputDelegate(ref ptr);

		if (scriptWithMethodToInvoke != null && !string.IsNullOrEmpty(methodToInvoke))
			InvokeByName(scriptWithMethodToInvoke, methodToInvoke);
	}

	// As Unity's Invoke: the parameterless method of that name, whatever its visibility, on the script's class or a base of it.
	static void InvokeByName(MonoBehaviour script, string name)
	{
		for (System.Type t = script.GetType(); t != null; t = t.BaseType)
		{
			MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
			if (m == null)
				continue;
			try
			{
				// Runs the method at once and lets its exception reach the caller; Unity's Invoke
				// runs it later and logs exceptions.
				m.Invoke(m.IsStatic ? null : script, null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return;
		}
		Debug.LogError("Trying to Invoke method: " + script.GetType().Name + "." + name + " couldn't be called.");
	}
}
