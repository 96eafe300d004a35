/*
 * A one-column list, five rows per container, of record rows loaded from the group prefab.
 * PutToList rebuilds it from a ViewSkillLog, and the rows share its isShowZhaoHuiBtn flag.
 */
using UnityEngine;

public class ListForXueXiJiLu : CLUIList {
	public bool isShowZhaoHuiBtn=false;
	protected override string sprites()
	{
		return @"";
	}
	protected override string resources()
	{
		return @"
		group,	UIprefabs/UIForWuJiangXinXi/UIJiNeng/UIJiLuGroup, Group;
		";
	}
	public override void Initialize()
	{
		xCountForEachContainer = 1;
		yCountForEachContainer = 5;
		base.Initialize();
		// Reset after base.Initialize, so a freshly initialized list lets the first row with an
		// overwritten skill take the zhaohui button.
		isShowZhaoHuiBtn = false;
	}
	public void PutToList(GeneralView.ViewSkillLog netAnalysis){
		ClearList();
		//log ID时间由大到小
		for (int i=netAnalysis.Log.Length-1;i>=0;i--) {
			// Walks Log from the last index down, so three entries give group2, group1, group0 in
			// that order. Each SetUI reads isShowZhaoHuiBtn as it stands at that moment, and a row
			// may set it to true, which later rows then see.
			Load("group","group"+i.ToString());
			GetSprite<UIForJiLvGroup>("group"+i.ToString()).Initialize();
			GetSprite<UIForJiLvGroup>("group"+i.ToString()).SetUI(netAnalysis.Log[i],isShowZhaoHuiBtn);
			PutGroupToList(GetSprite<UIForJiLvGroup>("group"+i.ToString()));
		}
		FillEmptyToList();
	}
}
