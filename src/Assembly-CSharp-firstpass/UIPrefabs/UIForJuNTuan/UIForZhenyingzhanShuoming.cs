/*
 * Shows a static help panel whose only control, guanbi, is wired in Initialize to OnGuanBi, which
 * closes the panel through PClose.
 */
using UnityEngine;
public class UIForZhenyingzhanShuoming : CLUIPanel1
{
    #region Panel
    protected override string sprites()
    {
        return
        @"
		guanbi,		guanbi,		Button;
		";
    }

    protected override string resources()
    {
        return @"";
    }
    #endregion

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
    }

    void InitButton()
    {
        // The callback is found by its name string, so renaming OnGuanBi also requires changing
        // this string.
        this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
    }

    

    
    void OnGuanBi()
    {
        PClose();
    }
}
