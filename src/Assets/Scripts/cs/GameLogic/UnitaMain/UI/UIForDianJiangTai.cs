/*
 * Fills a scrolling list with one avatar card per general, five cards to a container in a single
 * row, and passes a card's XieXia call on to the owning UIForDianJiangTai panel. Each card is
 * loaded from the wujiangka prefab and keyed as "wjk" plus the general's id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 武将头像，方便以后滚动列表
/// </summary>
public class TouListForDianJiangTai : CLUIList {
    protected override string sprites() {
        return string.Empty;
    }
    protected override string resources() {
        return @"
		wujiangka,		UIPrefabs/UIForDianJiangTai/WuJiangTouForDianJiangTai,		Group;
		";
    }

    public override void Initialize() {
		xCountForEachContainer = 5;
		yCountForEachContainer = 1;
        base.Initialize();
    }

    /// <summary>
    /// Cards are added in _genList order, and each id is looked up in _genTable and cast to
    /// Data_General.
    /// </summary>
    public void SetList(Hashtable _genTable, List<int> _genList) {
		ClearList();
        for (int i = 0; i < _genList.Count; i++) {
            PutToList((Data_General)_genTable[_genList[i]]);
        }
    }
	
	public void PutToList(Data_General _gen){
		Load("wujiangka", "wjk"+_gen.id);
		GetSprite<WuJiangTouForDianJiangTai>("wjk"+_gen.id).Initialize();
		GetSprite<WuJiangTouForDianJiangTai>("wjk"+_gen.id).SetGeneral(_gen);
		PutGroupToList(GetSprite<WuJiangTouForDianJiangTai>("wjk"+_gen.id));
	}

	public void XieXia(int _genID)
    {
		((UIForDianJiangTai)uiParent).XieXia(_genID);
	}
}
