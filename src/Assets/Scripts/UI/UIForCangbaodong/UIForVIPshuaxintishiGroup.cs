/*
 * Shows a yes/no confirmation over a UIForTanxian parent. Initialize renders a fixed formatted
 * question into tishixinxi_Label and binds the three buttons. Close and no only destroy the group,
 * while yes calls the parent's QuerenVIPshuaxin before destroying it.
 */
using UnityEngine;

public class UIForVIPshuaxintishiGroup : CLUIGroup 
{
	protected override string sprites()
	{
		return
			@"				
		guanbi,				guanbi,				Button;
		tishiYes,			tishiYes,			Button;
		tishiNO,			tishiNO,			Button
		tishixinxi_Label,	tishixinxi_Label,	Label;
		
		";
	}
	protected override string resources()
	{
		return
			@"
					
		";
	}
	public override void Initialize()
	{
		base.Initialize();
		// The string and the 36 go straight to LabelGroupForDIYText.ShowTextString, so edits to
		// this text must keep the comma and # layout that method receives.
		string tempString = "是否需要花费,6#200,2#元宝进行刷新？,6";
		GetSprite<CLUILabel> ("tishixinxi_Label").GetComponent<LabelGroupForDIYText> ().ShowTextString (tempString, 36);
		InitButton ();
	}
	
	private void InitButton()
	{
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "Onguanbi";
		
		GetSprite<UIButton>("tishiYes").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("tishiYes").methodToInvoke = "OntishiYes";
		
		GetSprite<UIButton>("tishiNO").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("tishiNO").methodToInvoke = "OntishiNO";
	}
	
	
	/// <summary>
	/// 关闭界面事件
	/// </summary>
	private void Onguanbi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		Destroy (gameObject);
	}
	
	private void OntishiNO()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		Destroy (gameObject);
	}
	
	/// <summary>
	/// uiParent must be a UIForTanxian or the cast throws before Destroy runs; the parent call
	/// comes first, so the group is only removed once the confirmation has been passed on.
	/// </summary>
	private void OntishiYes()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		((UIForTanxian)uiParent).QuerenVIPshuaxin ();
		Destroy (gameObject);
	}
}
