/*
 * Yes/No prompt shown before an exploration. Closing and No both call Quxiaotanxian on the parent,
 * Yes calls Querentanxian, and each handler plays a click sound first and destroys the prompt
 * last. The parent must be a UIForTanxian.
 */
using UnityEngine;

public class UIForShoucitanxiantishiGroup : CLUIGroup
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
    /// Behaves exactly like OntishiNO, so closing the prompt counts as declining.
    /// </summary>
    private void Onguanbi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        (uiParent as UIForTanxian).Quxiaotanxian();
        // Unity's Destroy is deferred to the end of the frame, so the parent call above runs while
        // the prompt still exists.
        Destroy(gameObject);
    }

    private void OntishiNO()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        (uiParent as UIForTanxian).Quxiaotanxian();
        Destroy(gameObject);
    }

    private void OntishiYes()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        (uiParent as UIForTanxian).Querentanxian();
        Destroy(gameObject);
    }
}
