/*
 * The training-ground panel. Initialize wires the close button and writes the ground level into
 * LV. It sets itself as JiaoChangItem's parent before initializing the item, so the item's
 * children can reach this panel through uiParent chains. It also declares the quedingzengjia
 * confirm prefab that NormalGroupForJiaoChang loads through it.
 */
using UnityEngine;

public class UIForJiaoChang : CLUIPanel1
{
    public UIForJiaoChang()
    {
    }
    protected override string sprites()
    {
        return @"
		guanbi,			guanbi,			Button;
		LV,				LV,				Label;
		JiaoChangItem,	JiaoChangItem,	Item;
		";
    }

    protected override string resources()
    {
        return @"
		quedingzengjia, UIPrefabs/UIForConfirm,	Panel;
		";
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        InitLabel();
        InitItem();
    }
    #region 响应事件
    private void InitButton()
    {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
    }
    #endregion
    #region Label赋值
    private void InitLabel()
    {
        GetSprite<SpriteText>("LV").Text = "Lv."+GamePlayer.Instance.ground.level.ToString();
    }
    #endregion
    #region Item设置
    void InitItem()
    {
        GetSprite<CLUIItem>("JiaoChangItem").SetParent(this);
        GetSprite<CLUIItem>("JiaoChangItem").Initialize();
    }
    #endregion

    public void OnGuanBi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        PClose();
    }

}
