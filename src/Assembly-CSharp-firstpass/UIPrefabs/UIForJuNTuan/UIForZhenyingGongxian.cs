/*
 * Shows a contribution list sub-panel. SetGroup hands the GetIntegral reply to the List child,
 * shows the zy, by and th buttons according to the number of markList entries, and writes the
 * player's rank. Initialize only wires guanbi to OnGuanBi, which closes the panel with PClose.
 */
using UnityEngine;
public class UIForZhenyingGongxian : CLUIPanel1
{
    #region Panel
    protected override string sprites()
    {
        return
        @"
		paimingLabel,paimingLabel,Label;
		List,	List,	List;
		guanbi,	guanbi,	Button;
		by,		by,		Button;
		th,		th,		Button;
		zy,		zy,		Button;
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

    public void SetGroup(NetZhenYingZhan.GetIntegral Infro)
    {


        this.GetSprite<UIForSanjiaList>("List").Initialize();
        this.GetSprite<UIForSanjiaList>("List").SetParent(this);
        this.GetSprite<UIForSanjiaList>("List").SetList(Infro);

        // One to three entries show that many of zy, by and th, in that order. For example, two
        // entries show zy and by and hide th.
        if (Infro.markList.Length == 1)
        {
            this.GetSprite<UIButton>("zy").transform.localScale = Vector3.one;
            this.GetSprite<UIButton>("by").transform.localScale = Vector3.zero;
            this.GetSprite<UIButton>("th").transform.localScale = Vector3.zero;
        }
        else if (Infro.markList.Length == 2)
        {
            this.GetSprite<UIButton>("zy").transform.localScale = Vector3.one;
            this.GetSprite<UIButton>("by").transform.localScale = Vector3.one;
            this.GetSprite<UIButton>("th").transform.localScale = Vector3.zero;
        }
        else if (Infro.markList.Length == 3)
        {
            this.GetSprite<UIButton>("zy").transform.localScale = Vector3.one;
            this.GetSprite<UIButton>("by").transform.localScale = Vector3.one;
            this.GetSprite<UIButton>("th").transform.localScale = Vector3.one;
        }
        else
        {
            // Zero entries, or more than three, end up here: a message is logged and all three
            // buttons are hidden.
            GMLog.CreatGMLog("没有昨天的阵营战记录!",  CLUILabel.Enum_NormalColor.Huang);
            this.GetSprite<UIButton>("zy").transform.localScale = Vector3.zero;
            this.GetSprite<UIButton>("by").transform.localScale = Vector3.zero;
            this.GetSprite<UIButton>("th").transform.localScale = Vector3.zero;
        }

        // A rank of -1 is shown as fixed text instead of the number.
        if (Infro.rank == -1)
        {
            this.GetSprite<SpriteText>("paimingLabel").Text = "未入榜";
        }
        else
        {
            this.GetSprite<SpriteText>("paimingLabel").Text = Infro.rank.ToString();
        }
    }

    void OnGuanBi()
    {
        PClose();
    }
}
