/*
 * Wraps a history list in a panel that can be closed. Initialize wires guanbi to OnGuanBi, and
 * SetGroup initializes the List child, makes this panel its parent and passes it the GetCurHistroy
 * reply.
 */
using UnityEngine;
public class UIForZhenyingLishi : CLUIPanel1
{
    #region Panel
    protected override string sprites()
    {
        return
        @"
		List,	List,	List;
		guanbi,	guanbi,	Button;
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
        this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
    }

    public void SetGroup(NetZhenYingZhan.GetCurHistroy Infro)
    {

        // Initialize runs again on every SetGroup, which resets the list's day counter to 1 before
        // SetList numbers the rows.
        this.GetSprite<UIForZhenyingLishiList>("List").Initialize();
        this.GetSprite<UIForZhenyingLishiList>("List").SetParent(this);
        this.GetSprite<UIForZhenyingLishiList>("List").SetList(Infro);
    }

    void OnGuanBi()
    {
        PClose();
    }
}
