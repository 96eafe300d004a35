/*
 * Builds a scrolling list of text rows for one level, one row per description string. CleateLabel
 * picks one of nine fixed sets of strings by level. For each string, SetLabelForList loads a
 * LabelVIPInfo prefab, sets its text and adds it to the list. Afterwards the BoxCollider of every
 * UIScrollList under this object is turned off.
 */
using UnityEngine;

public class ListForLabel : CLUIList {

    /// <summary>
    /// Counter that gives each loaded row a unique sprite name. It is only ever incremented here,
    /// so repeated CleateLabel calls keep producing new names (VipLabel8, VipLabel9, ...) rather
    /// than reusing earlier ones.
    /// </summary>
    private int labelIndex;

    protected override string sprites()
    {
        return string.Empty;
    }
 
    protected override string resources()
    {
        return @"
		LabelVIPInfo,		UIPrefabs/UIForVIP/LabelVIPInfo,			Group;
		";
    }
 
    public override void Initialize()
    {
        // One column of seven rows per container. Every LabelInfo method adds exactly seven
        // strings, so a single level fills exactly one container.
        xCountForEachContainer = 1;
        yCountForEachContainer = 7;
        base.Initialize();
    }

    public void CleateLabel(int leave) {
		// Level 0 is shown as level 1. Any level outside 1 to 9 matches no case and adds no rows,
		// though the collider step below still runs.
		if (leave == 0) {
			leave = 1;
		}
		switch (leave) {
		case 1:
			LabelInfo1();
			break;
		case 2:
			LabelInfo2();
			break;
		case 3:
			LabelInfo3();
			break;
		case 4:
			LabelInfo4();
			break;
		case 5:
			LabelInfo5();
			break;
		case 6:
			LabelInfo6();
			break;
		case 7:
			LabelInfo7();
			break;
		case 8:
			LabelInfo8();
			break;
		case 9:
			LabelInfo9();
			break;
		}
        UIScrollList[] uil = transform.GetComponentsInChildren< UIScrollList >();
        foreach(UIScrollList u in uil )
        {
            u.GetComponent <BoxCollider>().enabled =false;
        }
    }

    void SetLabelForList(string msg) {
		string objName = "VipLabel";
		// The pre-increment makes the first name VipLabel1. The same name is then used for all
		// three GetSprite lookups below.
		string name = objName + (++labelIndex).ToString();
        Load("LabelVIPInfo", name);
		// Initialize runs before setLabelInfo, so the row is set up before its text is written.
		GetSprite<LabelVIPInfo> (name).Initialize ();
		GetSprite<LabelVIPInfo> (name).setLabelInfo (msg);
		PutGameObjectToList (GetSprite<LabelVIPInfo> (name).gameObject);
    }

    void LabelInfo1()  {
		SetLabelForList ("官府税收次数增加1次");
		SetLabelForList ("军令上限增加10");
		SetLabelForList ("购买军令次数增加1次");
		SetLabelForList ("战役经验加成增加5%");
		SetLabelForList ("每日VIP1礼包");
		SetLabelForList ("VIP商店");
		SetLabelForList ("客栈免费刷新次数加1次");
    }
    void LabelInfo2()  {
		SetLabelForList ("官府税收次数增加2次");
		SetLabelForList ("军令上限增加20");
		SetLabelForList ("购买军令次数增加2次");
		SetLabelForList ("战役经验加成增加10%");
		SetLabelForList ("校场训练经验加成增加5%");
		SetLabelForList ("每日VIP2礼包");
		SetLabelForList ("VIP商店");
    }

    void LabelInfo3()  {
		SetLabelForList ("官府税收次数增加3次");
		SetLabelForList ("军令上限增加30");
		SetLabelForList ("购买军令次数增加3次");
		SetLabelForList ("探险次数增加1次");
		SetLabelForList ("战役经验加成增加15%");
		SetLabelForList ("校场训练经验加成增加10%");
		SetLabelForList ("招募士兵数量额外增加5%");
    }

    void LabelInfo4()  {
		SetLabelForList (" 官府税收次数增加4次");
		SetLabelForList (" 军令上限增加40");
		SetLabelForList (" 购买军令次数增加4次");
		SetLabelForList (" 探险次数增加1次");
		SetLabelForList (" 探险100%成功");
		SetLabelForList (" 战役经验加成增加20%");
		SetLabelForList (" 校场训练经验加成增加15%");
    }

    void LabelInfo5()  {
		SetLabelForList (" 官府税收次数增加5次");
		SetLabelForList (" 军令上限增加50");
		SetLabelForList (" 购买军令次数增加5次");
		SetLabelForList (" 探险次数增加2次");
		SetLabelForList (" 探险100%成功");
		SetLabelForList (" 战役经验加成增加25%");
		SetLabelForList (" 校场训练经验加成增加20%");
    }

    void LabelInfo6()  {
		SetLabelForList (" 军令上限增加60");
		SetLabelForList (" 购买军令次数增加6次");
		SetLabelForList (" 探险次数增加2次");
		SetLabelForList (" 探险100%成功");
		SetLabelForList (" 战役经验加成增加30%");
		SetLabelForList (" 校场训练经验加成增加25%");
		SetLabelForList (" 招募士兵数量额外增加20%");
    }

    void LabelInfo7()  {
		SetLabelForList (" 官府税收次数增加9次");
		SetLabelForList (" 军令上限增加70");
		SetLabelForList (" 购买军令次数增加7次");
		SetLabelForList (" 探险次数增加3次");
		SetLabelForList (" 探险100%成功");
		SetLabelForList (" 战役经验加成增加35%");
		SetLabelForList (" 校场训练经验加成增加30%");
    }
    void LabelInfo8()  {
		SetLabelForList (" 官府税收次数增加12次");
		SetLabelForList (" 军令上限增加80");
		SetLabelForList (" 购买军令次数增加8次");
		SetLabelForList (" 探险次数增加4次");
		SetLabelForList (" 探险100%成功");
		SetLabelForList (" 战役经验加成增加40%");
		SetLabelForList (" 校场训练经验加成增加35%");
    }
    void LabelInfo9()  {
		SetLabelForList (" 官府税收次数增加15次");
		SetLabelForList (" 军令上限增加90");
		SetLabelForList (" 购买军令次数增加9次");
		SetLabelForList (" 探险次数增加5次");
		SetLabelForList (" 探险100%成功");
		SetLabelForList (" 战役经验加成增加50%");
		SetLabelForList (" 校场训练经验加成增加40%");
    }
}
