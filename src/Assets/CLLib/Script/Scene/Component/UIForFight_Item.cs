/*
 * Holds the six battle-result faces. UIForFightRes_Group shows one of them by name from winDegree.
 */
using UnityEngine;

/// <summary>
/// 战斗结果表情
/// </summary>
public class UIForFight_Item : CLUIItem {
	
	//初始化加载
	protected override string resources()
	{
		string str = string.Empty ;
		return str;
	}
	
	protected override string sprites()
	{                   
		string str =  @"
		canbai,				canbai,				Group;
		shengli,			shengli,			Group;
		shibai,				shibai,				Group;
		wansheng,			wansheng,			Group;
		xiaosheng,			xiaosheng,			Group;
		xibai,				xibai,				Group;
		";
		return str;
	}

	public override void Initialize()
	{
		base.Initialize();
	}
}
