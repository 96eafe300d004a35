/*
 * Fills one contribution row from a markList entry: the camp item, the score label, the name label
 * passed through GUIUtils.SetNameLabel with 250, and the head picture set through a coroutine.
 */
using System.Collections;
public class UIForZhenyingzhanSanjiaGroup : CLUIGroup
{
    #region
    protected override string sprites()
    {
        return
        @"
		jifen,		jifen,		Label;
		name,		name,		Label;
		pic,		pic,		Button;
		ItemCamp,	ItemCamp,	Item;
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
        this.GetSprite<UIZhenyingItem>("ItemCamp").Initialize();
    }

    /// <summary>
    /// The entry is kept here so the coroutine can read its head field.
    /// </summary>
    NetZhenYingZhan.markList _Infro;
    public void SetGroup(NetZhenYingZhan.markList Infro)
    {
        _Infro = Infro;
        this.GetSprite<UIZhenyingItem>("ItemCamp").SetZhenYing(Infro.camp);
        this.GetSprite<SpriteText>("jifen").Text = "贡献积分 ： " + Infro.mark;
        string nameString = "姓名 ： " + Infro.name;
        GUIUtils.SetNameLabel(this.GetSprite<SpriteText>("name"), nameString, 250);
        StartCoroutine(SetNaoDai());
    }

    IEnumerator SetNaoDai()
    {
        // StartCoroutine runs this body up to the yield at once, so the head texture is already
        // set while SetGroup is running; the yield only ends the coroutine a frame later.
        GUIUtils.SetHeadTexture(this.GetSprite<UIButton>("pic").gameObject, _Infro.head);
        yield return 0;
    }
}
