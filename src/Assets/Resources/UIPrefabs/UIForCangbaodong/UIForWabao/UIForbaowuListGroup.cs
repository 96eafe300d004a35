/*
 * Shows one reward tile: Create sets the label to the name followed by "X" and the product of the
 * two counts, and loads strPic as the button picture.
 */
using UnityEngine;


public class UIForbaowuListGroup : CLUIGroup
{
    #region 下面是固定代码结构

    protected override string sprites()
    {
        return @"
		baowu,					baowu,					Button;
		Label_baowumingzi,		Label_baowumingzi,		Label;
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
        GetSprite<UIButton>("baowu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("baowu").methodToInvoke = "Onbaowu";
    }

    public void Create(string nName, int nNum,int nCount,string strPic)
    {
        // For example, nNum 2 and nCount 3 give "NameX6".
        GetSprite<SpriteText>("Label_baowumingzi").Text = nName + "X" + (nNum*nCount).ToString();
        GUIUtils.SetButtonTexture(GetSprite<UIButton>("baowu"), strPic);
    }
    #endregion
}
