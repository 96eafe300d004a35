/*
 * A base panel that registers itself with its parent UI unless it is already the current child.
 * Unless a subclass clears needAddBottom before Initialize, it also clones the bottom overlay
 * prefab under itself.
 */
using UnityEngine;

public abstract class CLUIPanel : CLUIBase
{
	protected bool needAddBottom=true;
	
	
	
	
	
	// Use this for initialization
	public override void Initialize()
	{
		base.Initialize();
		
		if(uiParent != null && 
				uiParent.curChildPanel != this)
		{
			uiParent.RegisterPanle(this);
		}
	
		if(needAddBottom)
			AddBottom();
	}
	
	
	protected virtual void AddBottom()
	{
		// The overlay is placed at the panel's local origin, whatever position the prefab had.
		GUIUtils.LoadAndCloneUI("UIPrefabs/UIBottomForPanel",transform).transform.localPosition = Vector3.zero;
	}
}
