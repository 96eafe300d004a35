/*
 * Result popup for opening a chest. InitItem parents, initializes and hides the TanbaobiaotiItem
 * title. ShowTanbaojieguo then shows its Chenggong or Shibai group based on the box_Open result.
 * The guanbi and Btn_Lingqu buttons both play a click sound and destroy the popup, with nothing
 * else done.
 */
using UnityEngine;

public class UIForTanbaochenggongGroup : CLUIGroup
{
    protected override string sprites()
    {
        return @"				
		guanbi,				guanbi,				Button;
		Btn_Lingqu,			Btn_Lingqu,			Button;
		jiangpin,			jiangpin,			Button;
		tishixinxi_Label,	tishixinxi_Label,	Label;
		tanbaoxinxi_Label,	tanbaoxinxi_Label,	Label;
		TanbaobiaotiItem,	TanbaobiaotiItem,	Item;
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
        InitItem();
    }

    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "Onguanbi";

        GetSprite<UIButton>("Btn_Lingqu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Lingqu").methodToInvoke = "OnBtn_Lingqu";
    }

    private void InitItem()
    {
        // The title is hidden here so that neither group shows until ShowTanbaojieguo runs.
        GetSprite<CLUIItem>("TanbaobiaotiItem").SetParent(this);
        GetSprite<CLUIItem>("TanbaobiaotiItem").Initialize();
        GetSprite<CLUIItem>("TanbaobiaotiItem").HideAllSprite();
    }

    public void ShowTanbaojieguo(NetTanxian.box_Open netAnaysis)
    {
        // Any non-zero att_value, negative included, shows Chenggong; e.g. att_value 0 shows
        // Shibai.
        if (netAnaysis.att_value != 0)
        {
            GetSprite<CLUIItem>("TanbaobiaotiItem").ShowSprite("Chenggong", true);
        }
        else
        {
            GetSprite<CLUIItem>("TanbaobiaotiItem").ShowSprite("Shibai", true);
        }
    }

    private void Onguanbi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");

        Destroy(gameObject);
    }

    /// <summary>
    /// Does the same as Onguanbi: a click sound, then the popup is destroyed.
    /// </summary>
    private void OnBtn_Lingqu()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");

        Destroy(gameObject);
    }
}
