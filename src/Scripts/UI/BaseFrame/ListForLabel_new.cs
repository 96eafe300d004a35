/*
 * Shows one level's description strings as pages of groups, each group holding up to seven text
 * rows. CleateLabel clears the list, resets the counters and calls one of nine LabelInfo methods,
 * which feed strings one by one to SetLabelForList. SetLabelForList opens a new LabelGroup_VipInfo
 * group every seventh string and writes each string into that group's next L1..L7 child. Two
 * groups sit in each container. The two arrow buttons page through them, and SetYeMa scales each
 * arrow to zero or one depending on the page.
 */
using UnityEngine;
public class ListForLabel_1 : CLUIList {

    /// <summary>
    /// Number of rows already filled in the current group, 0 to 6 between calls. A value of 0 means
    /// the next string must open a new group.
    /// </summary>
    private int count = 0;
    /// <summary>
    /// Number of groups created since the last CleateLabel, and also the suffix of the newest
    /// group's name (VipLabel1, VipLabel2, ...).
    /// </summary>
    private int labelIndex;

    protected override string sprites()
    {
        return @"
		ButtonYouJianTou,		ButtonYouJianTou,		Button;
		ButtonZuoJianTou,		ButtonZuoJianTou,		Button;
		YeMa,					YeMa,					Label;
		";
    }
 
    protected override string resources()
    {
        return @"
		LabelVIPInfo,		UIPrefabs/UIForVIP/LabelGroup_VipInfo,			Group;
		";
    }
 
    public override void Initialize()
    {
        // Two groups per row and one row per container, so each page holds two groups of up to
        // seven strings.
        xCountForEachContainer = 2;
        yCountForEachContainer = 1;
        base.Initialize();
        // The buttons call back by method name string. These strings must match the private
        // handler names below, which are reached only through them.
        GetSprite<UIButton> ("ButtonYouJianTou").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("ButtonYouJianTou").methodToInvoke = "OnButtonYouJianTou";
		GetSprite<UIButton> ("ButtonZuoJianTou").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("ButtonZuoJianTou").methodToInvoke = "OnButtonZuoJianTou";
    }

    /// <summary>
    /// Runs the base paging first, then refreshes the arrows so they match the page just shown.
    /// </summary>
    protected override void ScrollToPage(int curPage, int pageCount) {
        base.ScrollToPage (curPage,pageCount);
        SetYeMa (curPage, pageCount);
    }

    void OnButtonZuoJianTou() {
        ToLastPage ();
    }

    void OnButtonYouJianTou() {
        ToNextPage ();
    }

    /// <summary>
    /// Hides an arrow by scaling it to zero and shows it at unit scale. On page 1 ButtonZuoJianTou
    /// is hidden, and on the last page ButtonYouJianTou is hidden. With curPage 1 and totalPage 1,
    /// both are hidden.
    /// </summary>
    void SetYeMa(int curPage,int totalPage) {
        if (curPage == 1) {
            GetSprite<UIButton>("ButtonZuoJianTou" ).transform.localScale = Vector3.zero;
        } else {
			GetSprite<UIButton>("ButtonZuoJianTou" ).transform.localScale = Vector3.one;
        }
        if (curPage == totalPage) {
            GetSprite<UIButton>("ButtonYouJianTou" ).transform.localScale = Vector3.zero;
        } else {
			GetSprite<UIButton>("ButtonYouJianTou" ).transform.localScale = Vector3.one;
        }
    }

    public void CleateLabel(int leave) {
        // Resetting both counters and clearing the list first makes group names restart at
        // VipLabel1. It also makes the first string open a fresh group instead of writing into one
        // left from the previous level.
        count = 0;
        labelIndex = 0;
        ClearList();
		// Level 0 is treated as level 1. Levels outside 1 to 9 add no groups and leave labelIndex
		// at 0.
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
        // Sets the first-page arrow state, passing labelIndex (the number of groups created) as
        // the total. For level 1 (15 strings, 3 groups), ButtonZuoJianTou is hidden and
        // ButtonYouJianTou is shown.
        SetYeMa (1, labelIndex);
        FillEmptyToList();
        scrollList.UpdateCamera();
    }

    /// <summary>
    /// Fills groups seven strings at a time. Trace for 15 strings: calls 1 to 7 create VipLabel1
    /// and write L1..L7, after which count returns to 0. Calls 8 to 14 do the same in VipLabel2.
    /// Call 15 creates VipLabel3 and writes only L1, leaving count at 1 and labelIndex at 3.
    /// </summary>
    void SetLabelForList(string msg) {
        // The default name is the current group's, used when count is not 0 and the string goes
        // into an existing group.
        string name = "VipLabel" + labelIndex.ToString();
        if (count == 0) {
            labelIndex++;
            name = "VipLabel" + labelIndex.ToString();
            Load("LabelVIPInfo", name);
            // The group is added to the list as soon as it is created, before any of its rows are
            // written.
            PutGameObjectToList(GetSprite<CLEmptyGroup>(name).gameObject);
        }
        count++;
        // Relies on the group prefab having children named L1 to L7, each with a SpriteText
        // component. count is always 1 to 7 at this point.
        GetSprite<CLEmptyGroup> (name).transform.Find( "L" + count.ToString()).GetComponent<SpriteText> ().Text = msg;
        // After the seventh row the counter wraps to 0, so the next string opens a new group.
        if (count >= 7) {
            count = 0;
        }
    }

    /// <summary>
    /// LabelInfo1..9 each pass a fixed list of strings in display order. They pass 15 for level 1,
    /// 17 for level 2, 22 for level 3, 23 for levels 4 and 6, 24 for level 5, and 25 for levels 7
    /// to 9. That gives 3 groups for levels 1 and 2 and 4 groups for every other level.
    /// </summary>
    void LabelInfo1()  {
		SetLabelForList ("官府税收次数增加1次");
		SetLabelForList ("军令上限增加10");
		SetLabelForList ("购买军令次数增加1次");
		SetLabelForList ("战役经验加成增加5%");
		SetLabelForList ("每日VIP1礼包");
		SetLabelForList ("VIP商店");
		SetLabelForList ("客栈免费刷新次数加1次");
        SetLabelForList ("阵营战奖励加成增加2%");
        SetLabelForList ("群英会奖励加成增加2%");
        SetLabelForList ("竞技场奖励加成增加2%");
        SetLabelForList ("军团争霸奖励加成增加2%");
        SetLabelForList ("阵营战积分获得次数增加1次");
        SetLabelForList ("农田冷却时间降低2%");
        SetLabelForList ("民居冷却时间降低2%");
        SetLabelForList ("兵营冷却时间降低2%");
    }
    void LabelInfo2()  {
		SetLabelForList ("官府税收次数增加2次");
		SetLabelForList ("军令上限增加20");
		SetLabelForList ("购买军令次数增加2次");
		SetLabelForList ("战役经验加成增加10%");
		SetLabelForList ("校场训练经验加成增加5%");
		SetLabelForList ("每日VIP2礼包");
		SetLabelForList ("VIP商店");
        SetLabelForList ("客栈免费刷新次数加2次");
        SetLabelForList ("阵营战奖励加成增加4%");
        SetLabelForList ("群英会奖励加成增加4%");
        SetLabelForList ("竞技场奖励加成增加4%");
        SetLabelForList ("军团争霸奖励加成增加4%");
        SetLabelForList ("阵营战积分获得次数增加2次");
        SetLabelForList ("农田冷却时间降低4%");
        SetLabelForList ("民居冷却时间降低4%");
        SetLabelForList ("兵营冷却时间降低4%");
        SetLabelForList ("精英本次数增加1次");

    }

    void LabelInfo3()  {
		SetLabelForList ("官府税收次数增加3次");
		SetLabelForList ("军令上限增加30");
		SetLabelForList ("购买军令次数增加3次");
		SetLabelForList ("探险次数增加1次");
		SetLabelForList ("战役经验加成增加15%");
		SetLabelForList ("校场训练经验加成增加10%");
		SetLabelForList ("招募士兵数量额外增加5%");
        SetLabelForList ("收获粮草数量额外增加5%");
        SetLabelForList ("招募人口数量额外增加5%");
        SetLabelForList ("每日VIP3礼包");
        SetLabelForList ("VIP商店");
        SetLabelForList ("客栈免费刷新次数加3次");
        SetLabelForList ("阵营战奖励加成增加6%");
        SetLabelForList ("群英会奖励加成增加6%");
        SetLabelForList ("竞技场奖励加成增加6%");
        SetLabelForList ("军团争霸奖励加成增加6%");
        SetLabelForList ("阵营战积分获得次数增加3次");
        SetLabelForList ("农田冷却时间降低6%");
        SetLabelForList ("民居冷却时间降低6%");
        SetLabelForList ("兵营冷却时间降低6%");
        SetLabelForList ("折磨奴隶次数增加1次");
        SetLabelForList ("精英本次数增加1次");
    }

    void LabelInfo4()  {
		// From level 4 on, each string begins with a space, which is written into the row text
		// unchanged.
		SetLabelForList (" 官府税收次数增加4次");
		SetLabelForList (" 军令上限增加40");
		SetLabelForList (" 购买军令次数增加4次");
		SetLabelForList (" 探险次数增加1次");
		SetLabelForList (" 探险100%成功");
		SetLabelForList (" 战役经验加成增加20%");
		SetLabelForList (" 校场训练经验加成增加15%");
        SetLabelForList (" 招募士兵数量额外增加10%");
        SetLabelForList (" 收获粮草数量额外增加10%");
        SetLabelForList (" 招募人口数量额外增加10%");
        SetLabelForList (" 每日VIP4礼包");
        SetLabelForList (" VIP商店");
        SetLabelForList (" 客栈免费刷新次数增加4次");
        SetLabelForList (" 阵营战奖励加成增加8%");
        SetLabelForList (" 群英会奖励加成增加8%");
        SetLabelForList (" 竞技场奖励加成增加8%");
        SetLabelForList (" 军团争霸奖励加成增加8%");
        SetLabelForList (" 农田冷却时间降低8%");
        SetLabelForList (" 民居冷却时间降低8%");
        SetLabelForList (" 兵营冷却时间降低8%");
        SetLabelForList (" 精英本次数增加2次");
        SetLabelForList (" 折磨奴隶次数增加1次");
        SetLabelForList (" 阵营战积分获得次数增加4次");
    }

    void LabelInfo5()  {
		SetLabelForList (" 官府税收次数增加5次");
		SetLabelForList (" 军令上限增加50");
		SetLabelForList (" 购买军令次数增加5次");
		SetLabelForList (" 探险次数增加2次");
		SetLabelForList (" 探险100%成功");
		SetLabelForList (" 战役经验加成增加25%");
		SetLabelForList (" 校场训练经验加成增加20%");
        SetLabelForList (" 招募士兵数量额外增加15%");
        SetLabelForList (" 收获粮草数量额外增加15%");
        SetLabelForList (" 招募人口数量额外增加15%");
        SetLabelForList (" 每日VIP5礼包");
        SetLabelForList (" VIP商店");
        SetLabelForList (" 客栈免费刷新次数增加5次");
        SetLabelForList (" 阵营战奖励加成增加10%");
        SetLabelForList (" 群英会奖励加成增加10%");
        SetLabelForList (" 竞技场奖励加成增加10%");
        SetLabelForList (" 军团争霸奖励加成增加10%");
        SetLabelForList (" 农田冷却时间降低10%");
        SetLabelForList (" 民居冷却时间降低10%");
        SetLabelForList (" 兵营冷却时间降低10%");
        SetLabelForList (" 精英本次数增加2次");
        SetLabelForList (" 折磨奴隶次数增加2次");
        SetLabelForList (" 阵营战积分获得次数增加5次");
        SetLabelForList (" 探险全红刷新");


    }

    void LabelInfo6()  {
		SetLabelForList (" 军令上限增加60");
		SetLabelForList (" 购买军令次数增加6次");
		SetLabelForList (" 探险次数增加2次");
		SetLabelForList (" 探险100%成功");
		SetLabelForList (" 战役经验加成增加30%");
		SetLabelForList (" 校场训练经验加成增加25%");
		SetLabelForList (" 招募士兵数量额外增加20%");
        SetLabelForList (" 收获粮草数量额外增加20%");
        SetLabelForList (" 招募人口数量额外增加20%");
        SetLabelForList (" 每日VIP6礼包");
        SetLabelForList (" VIP商店");
        SetLabelForList (" 客栈免费刷新次数增加6次");
        SetLabelForList (" 阵营战奖励加成增加15%");
        SetLabelForList (" 群英会奖励加成增加15%");
        SetLabelForList (" 竞技场奖励加成增加15%");
        SetLabelForList (" 军团争霸奖励加成增加15%");
        SetLabelForList (" 农田冷却时间降低12%");
        SetLabelForList (" 民居冷却时间降低12%");
        SetLabelForList (" 兵营冷却时间降低12%");
        SetLabelForList (" 精英本次数增加3次");
        SetLabelForList (" 折磨奴隶次数增加2次");
        SetLabelForList (" 阵营战积分获得次数增加6次");
        SetLabelForList (" 探险全红刷新");
    }

    void LabelInfo7()  {
		SetLabelForList (" 官府税收次数增加9次");
		SetLabelForList (" 军令上限增加70");
		SetLabelForList (" 购买军令次数增加7次");
		SetLabelForList (" 探险次数增加3次");
		SetLabelForList (" 探险100%成功");
		SetLabelForList (" 战役经验加成增加35%");
		SetLabelForList (" 校场训练经验加成增加30%");
        SetLabelForList (" 招募士兵数量额外增加25%");
        SetLabelForList (" 收获粮草数量额外增加25%");
        SetLabelForList (" 招募人口数量额外增加25%");
		SetLabelForList (" 武将可开启技能栏位加1");
		SetLabelForList (" 每日VIP7礼包");
		SetLabelForList (" VIP商店");
        SetLabelForList (" 客栈免费刷新次数增加7次");
        SetLabelForList (" 阵营战奖励加成增加20%");
        SetLabelForList (" 群英会奖励加成增加20%");
        SetLabelForList (" 竞技场奖励加成增加20%");
        SetLabelForList (" 军团争霸奖励加成增加20%");
        SetLabelForList (" 农田冷却时间降低14%");
        SetLabelForList (" 民居冷却时间降低14%");
        SetLabelForList (" 兵营冷却时间降低14%");
        SetLabelForList (" 精英本次数增加3次");
        SetLabelForList (" 折磨奴隶次数增加3次");
        SetLabelForList (" 阵营战积分获得次数增加7次");
        SetLabelForList (" 探险全红刷新");
    }
    void LabelInfo8()  {
		SetLabelForList (" 官府税收次数增加12次");
		SetLabelForList (" 军令上限增加80");
		SetLabelForList (" 购买军令次数增加8次");
		SetLabelForList (" 探险次数增加4次");
		SetLabelForList (" 探险100%成功");
		SetLabelForList (" 战役经验加成增加40%");
		SetLabelForList (" 校场训练经验加成增加35%");
        SetLabelForList (" 招募士兵数量额外增加30%");
        SetLabelForList (" 收获粮草数量额外增加30%");
        SetLabelForList (" 招募人口数量额外增加30%");
        SetLabelForList (" 武将可开启技能栏位加2");
        SetLabelForList (" 每日VIP8礼包");
        SetLabelForList (" VIP商店");
        SetLabelForList (" 客栈免费刷新次数增加8次");
        SetLabelForList (" 阵营战奖励加成增加30%");
        SetLabelForList (" 群英会奖励加成增加30%");
        SetLabelForList (" 竞技场奖励加成增加30%");
        SetLabelForList (" 军团争霸奖励加成增加30%");
        SetLabelForList (" 农田冷却时间降低17%");
        SetLabelForList (" 民居冷却时间降低17%");
        SetLabelForList (" 兵营冷却时间降低17%");
        SetLabelForList (" 精英本次数增加4次");
        SetLabelForList (" 折磨奴隶次数增加4次");
        SetLabelForList (" 阵营战积分获得次数增加8次");
        SetLabelForList (" 探险全红刷新");
    }
    void LabelInfo9()  {
		SetLabelForList (" 官府税收次数增加15次");
		SetLabelForList (" 军令上限增加90");
		SetLabelForList (" 购买军令次数增加9次");
		SetLabelForList (" 探险次数增加5次");
		SetLabelForList (" 探险100%成功");
		SetLabelForList (" 战役经验加成增加50%");
		SetLabelForList (" 校场训练经验加成增加40%");
        SetLabelForList (" 招募士兵数量额外增加40%");
        SetLabelForList (" 收获粮草数量额外增加40%");
        SetLabelForList (" 招募人口数量额外增加40%");
        SetLabelForList (" 武将可开启技能栏位加3");
        SetLabelForList (" 每日VIP9礼包");
        SetLabelForList (" VIP商店");
        SetLabelForList (" 客栈免费刷新次数增加9次");
        SetLabelForList (" 阵营战奖励加成增加40%");
        SetLabelForList (" 群英会奖励加成增加40%");
        SetLabelForList (" 竞技场奖励加成增加40%");
        SetLabelForList (" 军团争霸奖励加成增加40%");
        SetLabelForList (" 农田冷却时间降低20%");
        SetLabelForList (" 民居冷却时间降低20%");
        SetLabelForList (" 兵营冷却时间降低20%");
        SetLabelForList (" 精英本次数增加5次");
        SetLabelForList (" 折磨奴隶次数增加5次");
        SetLabelForList (" 阵营战积分获得次数增加9次");
        SetLabelForList (" 探险全红刷新");
    }
}
