/*
 * Hosts a scrollable MinJuList of cards. SendXunLianMsg asks the server for House.GetAddKind, and
 * a reply with flag 1 shows the parent item's XunLian sprite and rebuilds the list from that
 * reply. The guanbi button switches the parent item back to its Normal sprite.
 */
using UnityEngine;
using System.Collections.Generic;
using House;

public class MinJuGroup : CLUIGroup
{
	protected override string sprites()
	{
		return @"
		guanbi,		guanbi,		Button;
		ScrollList,	ScrollList,	List;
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

    void InitButton() {
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
    }

    void InitList() {
        GetSprite<CLUIList>("ScrollList").SetParent(this);
        GetSprite<CLUIList>("ScrollList").Initialize();
    }

    public void SendXunLianMsg() {
        (gamelogic as MainForMyCountry).SendMsg(new House.GetAddKind(this));
    }

    public void RecvNetHouse_GetAddKind(House.GetAddKind netAnalysis) {
        // Any flag other than 1 leaves both the list and the parent item unchanged.
        if (netAnalysis.flag == 1) {
            (uiParent as CLUIItem).ShowSprite("XunLian", true);
            GetSprite<MinJuList>("ScrollList").SetList(netAnalysis);
        }
    }

    void OnGuanBi() {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_call_off");
        (uiParent as VilItemForVil).ShowSprite("Normal", true);
    }
}
