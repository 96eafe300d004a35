/*
 * A panel with no content of its own, whose three buttons all just destroy it. The sprites string
 * names the buttons that the base class looks up, and the bottom overlay is skipped.
 */
using UnityEngine;

public class UIForWeiKaiQi : CLUIPanel 
{
	
	#region 重写基类方法
	
	protected override string resources()
	{
		return string.Empty;
	}

	protected override string sprites()
	{
		return @"
		guanbi,		guanbi,		Button;
		queding,	queding,	Button;
		quxiao,		quxiao,		Button;
		";
	}
	
	public override void Initialize()
	{
		// Must be set before base.Initialize, because CLUIPanel.Initialize reads it to decide
		// whether to clone the bottom overlay.
		needAddBottom = false;
		base.Initialize();
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;		
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		
		GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;		
		GetSprite<UIButton>("queding").methodToInvoke = "OnGuanBi";
		
		GetSprite<UIButton>("quxiao").scriptWithMethodToInvoke = this;		
		GetSprite<UIButton>("quxiao").methodToInvoke = "OnGuanBi";
	}	
	#endregion
	#region 必要函数
	void OnGuanBi()
	{

		Destroy(gameObject);
	}
	#endregion
}
