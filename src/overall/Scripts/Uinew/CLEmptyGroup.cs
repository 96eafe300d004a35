/*
 * A group with no sprites or resources, whose only state is an arbitrary data object.
 */
using UnityEngine;

public class CLEmptyGroup : CLUIGroup {

	// The data it holds.
	public object data;
	
	protected override string sprites()
	{
		return string.Empty;
	}
	
	protected override string resources()
	{
		return string.Empty;
	}
}
