/*
 * Drives the equipment tab of a general's detail screen. SetZhuangBeiUI draws the four slots from
 * the reply and then either locks the tab, when check or duty is 1, or fills the selectable list
 * and wires the slot buttons. Slot buttons and the two bulk buttons send requests keyed by the
 * general id of the UIForWuJiangXinXi three parents up. The PutOn, PutOff and ViewEquip replies
 * each redraw the slots and the list. netmsg keeps the last view request so ReSendMsg can repeat
 * it.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIZhuangbeiGroupForWuJiangXinXi : CLUIGroup {

    /// <summary>
    /// Caption prefix for the slot kind being browsed. Each slot handler sets it before its
    /// request, and SetZhuangBeiUI resets it to the kind-0 caption.
    /// </summary>
    public string shuxingname;
    /// <summary>
    /// Last view request built, or null before SetZhuangBeiUI or a slot handler has run.
    /// </summary>
    private NetDataAnalysisBase netmsg;

    protected override string sprites()
    {
        return
            @"
		quanbuxiexia,		quanbuxiexia,			Button;
		yijianzhuangbei,	yijianzhuangbei,		Button;
		bingfu,				BingFu/ZhuangBeiTuPian,	Button;
		fangju,				FangJu/ZhuangBeiTuPian,	Button;
		toukui,				TouKui/ZhuangBeiTuPian,	Button;
		wuqi,				WuQi/ZhuangBeiTuPian,	Button;
		bingfudi,			BingFu/di,				Button;
		fangjudi,			FangJu/di,				Button;
		toukuidi,			TouKui/di,				Button;
		wuqidi,				WuQi/di,				Button;
		list,				kexuanzhuangbeiList,	List;
		ZhenChaLabel,		ZhenChaLabel,			Label;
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
        InitList();
    }

    private void InitButton()
    {
        GetSprite<UIButton>("quanbuxiexia").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("quanbuxiexia").methodToInvoke = "OnQuanBuXieXia";
        GetSprite<UIButton>("yijianzhuangbei").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("yijianzhuangbei").methodToInvoke = "OnYiJianZhuangBei";
    }

    private void InitList()
    {
        GetSprite<CLUIList>("list").SetParent(this);
        GetSprite<CLUIList>("list").Initialize();
    }

    public void SetZhuangBeiUI(GeneralView.SubClick2 netAnalysis)
    {
        // The general id comes from uiParent three levels up, so this group only works nested
        // under a UIForWuJiangXinXi at that depth.
        netmsg = new GeneralView.ViewEquip(this, (uiParent.uiParent.uiParent as UIForWuJiangXinXi).general.id, 0);

        shuxingname = "攻击+";

        SetGenEquip(netAnalysis.genEquip);
        // check is tested first, so a general with both check and duty at 1 shows the check
        // message. In either locked case the slot buttons get no handler here.
        if (netAnalysis.check == 1)
        {
            GetSprite<UIButton>("yijianzhuangbei").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("quanbuxiexia").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("ZhenChaLabel").Text = "侦查中...";
        }
        else if (netAnalysis.duty == 1)
        {
            GetSprite<UIButton>("yijianzhuangbei").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("quanbuxiexia").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("ZhenChaLabel").Text = "武将驻防中，不可更换武将配置";
        }
        else
        {
            // The list is cleared before each SetList, here and in every reply handler.
            GetSprite<KeXuanZhuangBeiListForWuJiangXinXi>("list").ClearList();
            GetSprite<KeXuanZhuangBeiListForWuJiangXinXi>("list").SetList(netAnalysis.equipList, netAnalysis.geneEquipID);
            // Each picture button and its di background share one handler, so a slot can still be
            // browsed from its background while its picture is hidden.
            GetSprite<UIButton>("wuqi").scriptWithMethodToInvoke = this;
            GetSprite<UIButton>("wuqi").methodToInvoke = "OnWuQi";
            GetSprite<UIButton>("wuqidi").scriptWithMethodToInvoke = this;
            GetSprite<UIButton>("wuqidi").methodToInvoke = "OnWuQi";
            GetSprite<UIButton>("toukui").scriptWithMethodToInvoke = this;
            GetSprite<UIButton>("toukui").methodToInvoke = "OnTouKui";
            GetSprite<UIButton>("toukuidi").scriptWithMethodToInvoke = this;
            GetSprite<UIButton>("toukuidi").methodToInvoke = "OnTouKui";
            GetSprite<UIButton>("fangju").scriptWithMethodToInvoke = this;
            GetSprite<UIButton>("fangju").methodToInvoke = "OnFangJu";
            GetSprite<UIButton>("fangjudi").scriptWithMethodToInvoke = this;
            GetSprite<UIButton>("fangjudi").methodToInvoke = "OnFangJu";
            GetSprite<UIButton>("bingfu").scriptWithMethodToInvoke = this;
            GetSprite<UIButton>("bingfu").methodToInvoke = "OnBingFu";
            GetSprite<UIButton>("bingfudi").scriptWithMethodToInvoke = this;
            GetSprite<UIButton>("bingfudi").methodToInvoke = "OnBingFu";
        }
    }

    private void SetGenEquip(GeneralView.GenEquip[] genEquip)
    {
        // tmp collects one bit per slot kind seen: kinds 0 to 3 set 0x01, 0x02, 0x04 and 0x08, and
        // any other kind is ignored.
        int tmp = 0;
        // A null genEquip skips the loop and leaves tmp at 0, so all four pictures are hidden.
        for (int i = 0; genEquip != null && i < genEquip.Length; i++)
        {
            switch (genEquip[i].genEquipKind)
            {
                case 0:
                    tmp |= 0x01;
                    GetSprite<UIButton>("wuqi").transform.localScale = Vector3.one;
                    GUIUtils.SetButtonTexture(GetSprite<UIButton>("wuqi"), genEquip[i].genEquipPic);
                    break;
                case 1:
                    tmp |= 0x02;
                    GetSprite<UIButton>("toukui").transform.localScale = Vector3.one;
                    GUIUtils.SetButtonTexture(GetSprite<UIButton>("toukui"), genEquip[i].genEquipPic);
                    break;
                case 2:
                    tmp |= 0x04;
                    GetSprite<UIButton>("fangju").transform.localScale = Vector3.one;
                    GUIUtils.SetButtonTexture(GetSprite<UIButton>("fangju"), genEquip[i].genEquipPic);
                    break;
                case 3:
                    tmp |= 0x08;
                    GetSprite<UIButton>("bingfu").transform.localScale = Vector3.one;
                    GUIUtils.SetButtonTexture(GetSprite<UIButton>("bingfu"), genEquip[i].genEquipPic);
                    break;
            }
        }
        // Any slot whose bit is clear has its picture hidden: kinds {0, 2} give tmp 0x05, which
        // hides toukui and bingfu.
        for (int i = 0; i < 4; i++)
		{
            if ((tmp & 0x01) == 0x00)
            {
                GetSprite<UIButton>("wuqi").transform.localScale = Vector3.zero;
            }
            if ((tmp & 0x02) == 0x00)
            {
                GetSprite<UIButton>("toukui").transform.localScale = Vector3.zero;
            }
            if ((tmp & 0x04) == 0x00)
            {
                GetSprite<UIButton>("fangju").transform.localScale = Vector3.zero;
            }
            if ((tmp & 0x08) == 0x00)
            {
                GetSprite<UIButton>("bingfu").transform.localScale = Vector3.zero;
            }
		}
    }

    public void RecvGeneralView_PutOn(GeneralView.PutOn netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // The general card on the detail screen is always refreshed. The copy in wujiangGroup,
            // and the List one parent further up, are refreshed only when that group exists.
            uiParent.uiParent.uiParent.GetSprite<WuJiangKaForWuJiangXinXi>("WuJiangKa").SetWuJiangKa(netAnalysis.general);

			if (((UIForWuJiangXinXi)uiParent.uiParent.uiParent).wujiangGroup != null)
			{
				((UIForWuJiangXinXi)uiParent.uiParent.uiParent).wujiangGroup.SetWuJiangKa(netAnalysis.general);
				uiParent.uiParent.uiParent.uiParent.GetSprite<ListForWuJiang>("List").UpdateCamera();
			}
			
            SetGenEquip(netAnalysis.genEquip);
            GetSprite<KeXuanZhuangBeiListForWuJiangXinXi>("list").ClearList();
            GetSprite<KeXuanZhuangBeiListForWuJiangXinXi>("list").SetList(netAnalysis.equipList, netAnalysis.geneEquipID);
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang);
        }
    }

    public void RecvGeneralView_PutOff(GeneralView.PutOff netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            uiParent.uiParent.uiParent.GetSprite<WuJiangKaForWuJiangXinXi>("WuJiangKa").SetWuJiangKa(netAnalysis.general);

			if (((UIForWuJiangXinXi)uiParent.uiParent.uiParent).wujiangGroup != null)
			{
				((UIForWuJiangXinXi)uiParent.uiParent.uiParent).wujiangGroup.SetWuJiangKa(netAnalysis.general);
				uiParent.uiParent.uiParent.uiParent.GetSprite<ListForWuJiang>("List").UpdateCamera();
			}

            SetGenEquip(netAnalysis.genEquip);
            GetSprite<KeXuanZhuangBeiListForWuJiangXinXi>("list").ClearList();
            // After equipment is taken off, the list is rebuilt with -1 as the equipped id, where
            // PutOn and ViewEquip pass the reply's geneEquipID.
            GetSprite<KeXuanZhuangBeiListForWuJiangXinXi>("list").SetList(netAnalysis.equipList, -1);
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang);
        }
    }

    public void RecvGeneralView_ViewEquip(GeneralView.ViewEquip netAnalysis)
    {
        // A failed view reply is dropped without a message, unlike PutOn and PutOff, which show
        // the reason.
        if (netAnalysis.flag == 1)
        {
            SetGenEquip(netAnalysis.genEquip);
            GetSprite<KeXuanZhuangBeiListForWuJiangXinXi>("list").ClearList();
            GetSprite<KeXuanZhuangBeiListForWuJiangXinXi>("list").SetList(netAnalysis.equipList, netAnalysis.geneEquipID);
        }
    }

    private void OnQuanBuXieXia()
    {
        // Both bulk actions send the general id with 0 as the last argument, the same form as the
        // kind-0 view request.
        gamelogic.SendMsg(new GeneralView.PutOff(this, (uiParent.uiParent.uiParent as UIForWuJiangXinXi).general.id, 0));
    }

    private void OnYiJianZhuangBei()
    {
        gamelogic.SendMsg(new GeneralView.PutOn(this, (uiParent.uiParent.uiParent as UIForWuJiangXinXi).general.id, 0));
    }

    private void OnWuQi()
    {
        // Slot handlers differ only in caption and kind: 0 wuqi, 1 toukui, 2 fangju, 3 bingfu,
        // matching the cases in SetGenEquip.
        shuxingname = "攻击+";
        netmsg = new GeneralView.ViewEquip(this, (uiParent.uiParent.uiParent as UIForWuJiangXinXi).general.id, 0);
        gamelogic.SendMsg(netmsg);
    }

    private void OnTouKui()
    {
        shuxingname = "血量+";
        netmsg = new GeneralView.ViewEquip(this, (uiParent.uiParent.uiParent as UIForWuJiangXinXi).general.id, 1);
        gamelogic.SendMsg(netmsg);
    }

    private void OnFangJu()
    {
        shuxingname = "防御+";
        netmsg = new GeneralView.ViewEquip(this, (uiParent.uiParent.uiParent as UIForWuJiangXinXi).general.id, 2);
        gamelogic.SendMsg(netmsg);
    }

    private void OnBingFu()
    {
        shuxingname = "带兵上限+";
        netmsg = new GeneralView.ViewEquip(this, (uiParent.uiParent.uiParent as UIForWuJiangXinXi).general.id, 3);
        gamelogic.SendMsg(netmsg);
    }

    public void ReSendMsg()
    {
        // Repeats whichever view request was built last, so the list shows the same slot kind
        // again.
        gamelogic.SendMsg(netmsg);
    }
}
