/*
 * A panel base that plays a fade-in animation and a sound on Initialize, then registers with its
 * parent UI. PClose starts a fade-out coroutine that plays a second sound and destroys the object
 * 0.67 seconds later.
 */
using UnityEngine;
using System.Collections;

public abstract class CLUIPanel1 : CLUIBase
{
	public override void Initialize()
	{
		PlayFadeInAni();
		AudioManager_SoundEffect.Instance.OnPlay("ASgears_ui_down");
		
		base.Initialize();
		
		if(uiParent != null && uiParent.curChildPanel != this)
		{
			uiParent.RegisterPanle(this);
		}
	}
	
	public void PClose()
	{
		StartCoroutine(PlayFadeOutAni());
		// Runs right away, while the fade-out coroutine is still waiting to destroy the panel.
		Resources.UnloadUnusedAssets(); 
	}
	
	private void PlayFadeInAni()
	{
		animation.Play("PanelFadeInAni");
	}
	private IEnumerator PlayFadeOutAni()
	{
		animation.Play("PanelFadeOutAni");
		AudioManager_SoundEffect.Instance.OnPlay("ASgears_ui_up");
		yield return new WaitForSeconds(0.67f);
		Destroy(gameObject);
	}
}
