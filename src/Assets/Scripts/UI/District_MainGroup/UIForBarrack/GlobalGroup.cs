/*
 * Header group of the barrack panel. It shows the barrack level from GamePlayer once during
 * Initialize and routes the guanbi button to OnGuanBi, which plays a sound and closes the owning
 * panel.
 */
using UnityEngine;

public class GlobalGroup : CLUIGroup
{
    protected override string sprites()
    {
        return "\n\t\tguanbi,\t\tguanbi,\t\tButton;\n\t\tlabel_Lv,\tlabel_Lv,\tLabel;\n\t\t";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        InitLabel();
    }

    void InitButton() {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
    }

    void InitLabel() {
        GetSprite<SpriteText>("label_Lv").Text = GamePlayer.Instance.barrack.level.ToString();
    }

    public void OnGuanBi() {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_call_off");
        // The cast assumes this group's parent is a UIForBarrack, which UIForBarrack.InitGroup
        // sets up; any other parent type throws InvalidCastException.
        UIForBarrack uIForBarrack = (UIForBarrack)uiParent;
        uIForBarrack.PClose();
    }
}
