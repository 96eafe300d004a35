/*
 * A tap on this hotel icon makes the UIForNewbieLead object, found by name, continue the newbie
 * guide.
 */
using UnityEngine;

/// <summary>
/// 旅店教学图标
/// </summary>
public class NewbieLeadHotel : MouseInvoke {

	protected override void MouseTap(Vector3 mousePosition)
	{
		GameObject.Find( "UIForNewbieLead").GetComponent<UIForNewbieLead>().GoOnNewbieLead();
	}
}
