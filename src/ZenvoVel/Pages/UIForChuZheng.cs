/*
 * Runs the expedition panel. Two mode buttons ask the server for either the ordinary or the elite
 * list, and the reply handlers fill the ScrollList with the result. Initialize binds the parts,
 * wires the buttons, initializes the list and then calls OnPuTong, so the ordinary list is
 * requested as soon as the panel opens. Each mode has a plain button and a _d companion, and the
 * mode handlers scale the _d buttons so exactly one of them is visible. The next and previous
 * buttons page the list through FuBenListForChuZheng.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIForChuZheng : CLUIPanel1
{
    protected override string resources()
    {
        return @"
		UIForJingYing,	UIPrefabs/UIForJingYing,	Panel;
		";
    }
    protected override string sprites()
    {

        return @"
		biaoti,		biaoti,		Button;
		di_2,	di_2,	Button;
		guanbi,	guanbi,	Button;
		jingying,	jingying,	Button;
		putong,	putong,	Button;
		jingying_d,	jingying_d,	Button;
		putong_d,	putong_d,	Button;
		next,	next,	Button;
		pre,	pre,	Button;
		Label_PageNum,			Label_PageNum,	Label;
		Label_CurPage,			Label_CurPage,	Label;
		ScrollList, ScrollList ,List
		";
    }
    public override void Initialize()
    {
        base.Initialize();
        InitLabel();
        InitButton();
        this.GetSprite<CLUIList>("ScrollList").Initialize();
        this.GetSprite<CLUIList>("ScrollList").SetParent(this);
        OnPuTong();

    }
    void InitLabel()
    {
    }

    /// <summary>
    /// A mode's plain button and its _d button call the same handler, so pressing either one
    /// switches to that mode.
    /// </summary>
    void InitButton()
    {
        this.GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";

        this.GetSprite<UIButton>("jingying").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("jingying").methodToInvoke = "OnJingYing";

        this.GetSprite<UIButton>("putong").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("putong").methodToInvoke = "OnPuTong";

        this.GetSprite<UIButton>("jingying_d").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("jingying_d").methodToInvoke = "OnJingYing";

        this.GetSprite<UIButton>("putong_d").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("putong_d").methodToInvoke = "OnPuTong";

        this.GetSprite<UIButton>("next").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("next").methodToInvoke = "OnNext";
        this.GetSprite<UIButton>("pre").scriptWithMethodToInvoke = this;
        this.GetSprite<UIButton>("pre").methodToInvoke = "OnPre";
    }
    public void OnGuanBi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        PClose();
    }
    void OnJingYing()
    {
        // Restores putong_d and collapses jingying_d, the mirror of OnPuTong. It then sends the
        // elite request carrying this panel, so the reply can reach RecvChuZheng_JingYing.
        this.GetSprite<UIButton>("putong_d").transform.localScale = Vector3.one;
        this.GetSprite<UIButton>("jingying_d").transform.localScale = Vector3.zero;
        ((MainForMyCountry)gamelogic).SendMsg(new ChuZheng.JingYing(this));
    }

    void OnPuTong()
    {
        // Called from Initialize as well as by the buttons, so opening the panel hides putong_d
        // and requests the ordinary list.
        this.GetSprite<UIButton>("putong_d").transform.localScale = Vector3.zero;
        this.GetSprite<UIButton>("jingying_d").transform.localScale = Vector3.one;
        ((MainForMyCountry)gamelogic).SendMsg(new ChuZheng.PuTong(this));
    }

    public void RecvChuZheng_JingYing(ChuZheng.JingYing netAnalysis)
    {
        // Only flag 1 refreshes the list, and any other flag leaves the current list shown. The
        // elite reply also sets the list's parent again, which the ordinary reply does not.
        if (netAnalysis.flag == 1)
        {
            this.GetSprite<FuBenListForChuZheng>("ScrollList").SetList(netAnalysis);
            this.GetSprite<FuBenListForChuZheng>("ScrollList").SetParent(this);
           
        }
        else
        {
        }
    }

    public void RecvChuZheng_PuTong(ChuZheng.PuTong netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            this.GetSprite<FuBenListForChuZheng>("ScrollList").SetList(netAnalysis);
        }
        else
        {
        }
    }


    /// <summary>
    /// Paging is handled by the list itself; the two handlers only play the click sound and forward
    /// the call.
    /// </summary>
    void OnNext() 
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        this.GetSprite<FuBenListForChuZheng>("ScrollList").moveNext();
    }
    void OnPre() 
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        this.GetSprite<FuBenListForChuZheng>("ScrollList").movePre();
    }




}
