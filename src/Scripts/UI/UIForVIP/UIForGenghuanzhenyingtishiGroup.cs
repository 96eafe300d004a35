/*
 * Shows a confirmation popup for switching camp. Initialize wires the three buttons and writes the
 * cost prompt into the label. Closing or declining only plays the click sound and destroys the
 * popup. Confirming first calls Querenguanhuan on the parent, which must be a UIForWanjiaxinxi,
 * and then destroys the popup.
 */
using UnityEngine;

public class UIForGenghuanzhenyingtishiGroup : CLUIGroup 
{	
	protected override string sprites()
	{
		return @"				
		guanbi,				guanbi,				Button;
		tishiYes,			tishiYes,			Button;
		tishiNO,			tishiNO,			Button
		tishixinxi_Label,	tishixinxi_Label,	Label;
		
		";
	}
	
	protected override string resources()
	{
		return @"					
		";
	}
	
	public override void Initialize()
	{
		base.Initialize();		
		InitButton();
		string jsonString;
		// The prompt is a comma-separated markup string for LabelGroupForDIYText with the cost 200
		// concatenated in; the label must carry that component, or GetComponent returns null and
		// the call throws.
		jsonString = "您是否确定花费,6#"+200+",2#元宝进行阵营更换？,6";
									
		GetSprite<CLUILabel>("tishixinxi_Label").GetComponent<LabelGroupForDIYText>().ShowTextString(jsonString,36f);
	}

	void InitButton()
	{
		GetSprite<UIButton>("guanbi"). scriptWithMethodToInvoke = this; 
		GetSprite<UIButton>("guanbi"). methodToInvoke = "Onguanbi" ; 
		
		GetSprite<UIButton>("tishiYes"). scriptWithMethodToInvoke = this; 
		GetSprite<UIButton>("tishiYes"). methodToInvoke = "OntishiYes" ; 
		
		GetSprite<UIButton>("tishiNO"). scriptWithMethodToInvoke = this; 
		GetSprite<UIButton>("tishiNO"). methodToInvoke = "OntishiNO" ;
	}

	void Onguanbi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		Destroy(gameObject);
	}

	void OntishiNO()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		Destroy(gameObject);
	}
	//对阵营更换提示界面的通过操作
	void OntishiYes()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		((UIForWanjiaxinxi)uiParent).Querenguanhuan();
		Destroy(gameObject);
	}
}
