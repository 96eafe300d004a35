/*
 * Drives one row in the notice list, filled either from a server notice record (CreateTeShu,
 * CreateGengXin) or as a helper entry (CreatZhuShou). A click on titleBtn asks the grandparent
 * UIForGongGao for the current kind. Kinds other than 2 send a GetCurShowNotice request and select
 * the row by its notice id; kind 2 selects it by helperIndex. RecvNetGongGao_GetCurShowNotice
 * takes a parsed GetCurShowNotice and sets the grandparent's lingqu and lingquWeidadao buttons
 * from it. The code assumes the parent is a UIListForGongGao and the grandparent is a
 * UIForGongGao.
 */
using UnityEngine;

public class UIListGroupForGongGao : CLUIGroup
{
    protected override string sprites()
    {
        return @"
		dacheng,	dacheng,	Button;
		titleBtn,	titleBtn,	Button;
		title,		title,		Label;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    /// <summary>
    /// Set only by CreateTeShu and CreateGengXin, and shown on the row's SpriteText.
    /// </summary>
    private string title;
    /// <summary>
    /// Notice id copied from sys_notice.id; it is sent in the request and passed to SetOnly.
    /// </summary>
    public int btnID;
    public string content;
    public int kindID;
    public int status;
    /// <summary>
    /// Set only for indexes 1 to 13 in CreatZhuShou; OnBtn uses it instead of btnID when the kind
    /// is 2.
    /// </summary>
    public int helperIndex;
    private int helperOpen;
    private int firstId_gengxin;
    private int firstId_teshu;

    /// <summary>
    /// Routes clicks on titleBtn to OnBtn by method name, after the base group setup.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
        GetSprite<UIButton>("titleBtn").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("titleBtn").methodToInvoke = "OnBtn";
    }

    public void RecvNetGongGao_GetCurShowNotice(NetGongGao.GetCurShowNotice netAnalysis)
    {
        // Only flag 1 changes anything; any other flag leaves both grandparent buttons as they
        // were.
        if (netAnalysis.flag == 1)
        {
            // Status 2 shows lingqu but disabled and hides lingquWeidadao by scaling it to zero.
            if (netAnalysis.status == 2)
            {
                (uiParent.uiParent as UIForGongGao).GetSprite<UIButton>("lingqu").transform.localScale = Vector3.one;
                (uiParent.uiParent as UIForGongGao).GetSprite<UIButton>("lingqu").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                (uiParent.uiParent as UIForGongGao).GetSprite<UIButton>("lingquWeidadao").transform.localScale = Vector3.zero;
            }
            else
            {
                // With Is_att 1, reason 5 shows a disabled lingquWeidadao in place of lingqu, and
                // any other reason shows an enabled lingqu; with any other Is_att, both buttons
                // are scaled to zero.
                if (netAnalysis.Is_att == 1)
                {
                    if (netAnalysis.reason == 5)
                    {
                        (uiParent.uiParent as UIForGongGao).GetSprite<UIButton>("lingqu").transform.localScale = Vector3.zero;
                        (uiParent.uiParent as UIForGongGao).GetSprite<UIButton>("lingquWeidadao").transform.localScale = Vector3.one;
                        (uiParent.uiParent as UIForGongGao).GetSprite<UIButton>("lingquWeidadao").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                    }
                    else
                    {
                        (uiParent.uiParent as UIForGongGao).GetSprite<UIButton>("lingqu").transform.localScale = Vector3.one;
                        (uiParent.uiParent as UIForGongGao).GetSprite<UIButton>("lingquWeidadao").transform.localScale = Vector3.zero;
                        (uiParent.uiParent as UIForGongGao).GetSprite<UIButton>("lingqu").SetControlState(UIButton.CONTROL_STATE.NORMAL);
                    }
                }
                else
                {
                    (uiParent.uiParent as UIForGongGao).GetSprite<UIButton>("lingquWeidadao").transform.localScale = Vector3.zero;
                    (uiParent.uiParent as UIForGongGao).GetSprite<UIButton>("lingqu").transform.localScale = Vector3.zero;
                }
            }
        }
    }

    public void sendFirst()
    {
        // Sends the same request as OnBtn, but leaves kindID and the list selection unchanged.
        gamelogic.SendMsg(new NetGongGao.GetCurShowNotice(this, btnID));
    }

    public void OnBtn()
    {
        // The kind comes from the grandparent each click and is kept in kindID; e.g. kind 1 sends
        // a request for btnID and calls SetOnly(btnID, 1), while kind 2 sends nothing and calls
        // SetOnly(helperIndex, 2).
        kindID = (uiParent.uiParent as UIForGongGao).SetKind();
        if (kindID != 2)
        {
            gamelogic.SendMsg(new NetGongGao.GetCurShowNotice(this, btnID));
            (uiParent as UIListForGongGao).SetOnly(btnID, kindID);
        }
        else
        {
            (uiParent as UIListForGongGao).SetOnly(helperIndex, 2);
        }
    }

    public void CreateTeShu(NetGongGao.sys_notice Infro)
    {
        // Does the same as CreateGengXin: it stores the record's status, id and content and shows
        // its title.
        status = Infro.status;
        title = Infro.title;
        btnID = Infro.id;
        // Writes to the first SpriteText that GetComponentInChildren finds on this object or its
        // children.
        transform.GetComponentInChildren<SpriteText>().Text = title.ToString();
        content = Infro.content;
        // Hides the dacheng button by scaling it to zero.
        GetSprite<UIButton>("dacheng").transform.localScale = Vector3.zero;
    }

    public void CreatZhuShou(int index)
    {
        // Indexes 1 to 13 set both helperIndex and the label; 2, 9 and 13 share one label but keep
        // distinct indexes. Any other index clears the label and leaves helperIndex as it was.
        switch (index)
        {
            case 1:
                helperIndex = index;
                transform.GetComponentInChildren<SpriteText>().Text = "阵营战";
                break;
            case 2:
                helperIndex = index;
                transform.GetComponentInChildren<SpriteText>().Text = "捕捉奴隶";
                break;
            case 3:
                helperIndex = index;
                transform.GetComponentInChildren<SpriteText>().Text = "群英会";
                break;
            case 4:
                helperIndex = index;
                transform.GetComponentInChildren<SpriteText>().Text = "装备合成";
                break;
            case 5:
                helperIndex = index;
                transform.GetComponentInChildren<SpriteText>().Text = "竞技场";
                break;
            case 6:
                helperIndex = index;
                transform.GetComponentInChildren<SpriteText>().Text = "武将升星";
                break;
            case 7:
                helperIndex = index;
                transform.GetComponentInChildren<SpriteText>().Text = "武将探险";
                break;
            case 8:
                helperIndex = index;
                transform.GetComponentInChildren<SpriteText>().Text = "高级策略府";
                break;
            case 9:
                helperIndex = index;
                transform.GetComponentInChildren<SpriteText>().Text = "捕捉奴隶";
                break;
            case 10:
                helperIndex = index;
                transform.GetComponentInChildren<SpriteText>().Text = "军团战";
                break;
            case 11:
                helperIndex = index;
                transform.GetComponentInChildren<SpriteText>().Text = "点将台";
                break;
            case 12:
                helperIndex = index;
                transform.GetComponentInChildren<SpriteText>().Text = "精英战役";
                break;
            case 13:
                helperIndex = index;
                transform.GetComponentInChildren<SpriteText>().Text = "捕捉奴隶";
                break;

            default:
                transform.GetComponentInChildren<SpriteText>().Text = string.Empty;
                break;
        }

    }

    /// <summary>
    /// Same steps as CreateTeShu, so the kind of row can't be told apart from its fields.
    /// </summary>
    public void CreateGengXin(NetGongGao.sys_notice Infro)
    {
        status = Infro.status;
        title = Infro.title;
        btnID = Infro.id;
        transform.GetComponentInChildren<SpriteText>().Text = title.ToString();
        content = Infro.content;
        GetSprite<UIButton>("dacheng").transform.localScale = Vector3.zero;
    }


}
