/*
 * Normal state of a chest, with a chest button, a bubble button and a TanhaoItem marker.
 * Initialize binds the buttons to OnBtn_Baoxiang and Onqipao by name, then parents, initializes
 * and hides all of the marker's sprites. SetTanhao then shows the marker sprite matching the
 * explore quality.
 */
using UnityEngine;

public class UIForBaoxiangItemNormalGroup : CLUIGroup
{
    protected override string sprites()
    {
        return @"
			Btn_Baoxiang,		Btn_Baoxiang,		Button;
			qipao,				qipao,				Button;
			TanhaoItem,			TanhaoItem,			Item;
			
			";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        InitItem();
    }

    private void InitButton()
    {
        GetSprite<UIButton>("Btn_Baoxiang").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Btn_Baoxiang").methodToInvoke = "OnBtn_Baoxiang";
        GetSprite<UIButton>("qipao").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("qipao").methodToInvoke = "Onqipao";
    }

    private void InitItem()
    {
        // SetParent runs before Initialize, and HideAllSprite comes last so nothing is shown until
        // SetTanhao picks a quality.
        GetSprite<CLUIItem>("TanhaoItem").SetParent(this);
        GetSprite<CLUIItem>("TanhaoItem").Initialize();
        GetSprite<CLUIItem>("TanhaoItem").HideAllSprite();
    }

    public void SetTanhao(NetTanxian.dataExplore netAnalysis)
    {
        // Quality 1 to 5 shows the sprite keyed by the same digit, e.g. 3 shows "3". Any other
        // quality changes nothing, so the marker keeps its last sprite or stays hidden.
        switch (netAnalysis.quality)
        {
            case 1:
                GetSprite<CLUIItem>("TanhaoItem").ShowSprite("1", false);
                break;
            case 2:
                GetSprite<CLUIItem>("TanhaoItem").ShowSprite("2", false);
                break;
            case 3:
                GetSprite<CLUIItem>("TanhaoItem").ShowSprite("3", false);
                break;
            case 4:
                GetSprite<CLUIItem>("TanhaoItem").ShowSprite("4", false);
                break;
            case 5:
                GetSprite<CLUIItem>("TanhaoItem").ShowSprite("5", false);
                break;
            default:
                break;
        }
    }
}
