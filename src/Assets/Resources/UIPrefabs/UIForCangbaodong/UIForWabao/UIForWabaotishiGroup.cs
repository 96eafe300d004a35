/*
 * Asks for confirmation before a paid dig. The yes button tells the parent UIForCangbaodong to
 * proceed through QueDingWaBao and then closes, while the no and close buttons only close. The
 * resources list names the UIForWabao group prefab by its path.
 */
using UnityEngine;


public class UIForWabaotishiGroup : CLUIGroup
{
    #region 下面是固定代码结构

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
		UIForWabao,		UIPrefabs/UIForCangbaodong/UIForWabao,		Group;			
		";
    }
	
    public override void Initialize()
    {
        base.Initialize();
        // The string is handed unchanged to LabelGroupForDIYText together with 36, so its commas
        // and # marks must stay as written.
        string str = "您是否确定花费,6#10,2#元宝进行元宝挖宝？,6";
        GetSprite<CLUILabel>("tishixinxi_Label").GetComponent<LabelGroupForDIYText>().ShowTextString(str, 36);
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
    /// <summary>
    /// uiParent must be a UIForCangbaodong or the cast throws; the parent's action runs before this
    /// popup is destroyed.
    /// </summary>
    void OntishiYes()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        ((UIForCangbaodong)uiParent).QueDingWaBao();
        Destroy(gameObject);
    }
    #endregion
}
