/*
 * A yes/no prompt for ground upgrades. The close and No buttons only play the click sound and
 * destroy the group. Yes also calls back into the group that opened it, chosen by the case number
 * passed to SetCase.
 */
using UnityEngine;

public class UIForGround_ErjitishiGroup : CLUIGroup {
    private const int m_nCaseID_1 = 1;
    private const int m_nCaseID_2 = 2;
    /// <summary>
    /// Stays 0 until SetCase runs. With 0 or any value other than 1 or 2, Yes only plays the sound
    /// and closes the prompt.
    /// </summary>
    int m_nCase;
    public UIForGround_ErjitishiGroup(){}
    protected override string sprites  (){
		return @"				
		guanbi,				guanbi,				Button;
		tishiYes,			tishiYes,			Button;
		tishiNO,			tishiNO,			Button
		tishixinxi_Label,	tishixinxi_Label,	Label;
		";
	}
	
	protected override string resources() { return  @"
					
		"; } 
	
	public override void Initialize() {
		base.Initialize ();
        InitButton();
	}
	#region 响应事件
	private void InitButton(){
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "Onguanbi";
		
		GetSprite<UIButton>("tishiYes").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("tishiYes").methodToInvoke = "OntishiYes";
		
		GetSprite<UIButton>("tishiNO").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("tishiNO").methodToInvoke = "OntishiNO";
	}
    public void SetCase(int nCase)
    {
        m_nCase = nCase;
    }
	private void Onguanbi(){
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Destroy(this.gameObject);
	}
	private void OntishiNO(){
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Destroy(this.gameObject);
	}
	private void OntishiYes(){
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // Case 1 casts uiParent to UIForJiasushengjiGroup and case 2 to XunLianGroupForJiaoChang,
        // so the number given to SetCase has to match the type of the group that loaded this
        // prompt.
        switch (m_nCase)
        { 
            case m_nCaseID_1:
                ((UIForJiasushengjiGroup)uiParent).Querenjiasushengji();
                break;
            case m_nCaseID_2:
                (((XunLianGroupForJiaoChang)uiParent) as XunLianGroupForJiaoChang).QuerenJiasuxunlianshengji();
                break;
        }
        Destroy(this.gameObject);
	}
	#endregion
}
