/*
 * Holds the five dialogue groups of the newbie guide: narrator, player, Lü Bu, Zhang Jiao and the
 * girl. Each Show method moves one of them to its next line.
 */
using UnityEngine;

/// <summary>
/// 新手引导 Item
/// </summary>
public class NewbieLeadItem : CLUIItem {
	
	//初始化加载
	protected override string resources()
	{
		string str = string.Empty ;
		return str;
	}
	
	//初始化创建
	protected override string sprites()
	{
		// Each group named here is fetched in Initialize and in the Show methods as a specific
		// Newbie*_Group type.
		string str = @"
		lvbu,				lvbu,					Group;
		meinv,				meinv,					Group;
		pangbai,			pangbai,				Group;
		wanjia,				wanjia,					Group;
		zhangjiao,			zhangjiao,				Group;
		";

		return str;
	}
	
	public override void Initialize()
	{
		base.Initialize();
		// Each child group is initialized and then given this item as parent, so its dialogue step
		// counter is set before any Show call.
		GetSprite<CLUIGroup>("lvbu").Initialize();
		GetSprite<CLUIGroup>("lvbu").SetParent(this);

		GetSprite<CLUIGroup>("meinv").Initialize();
		GetSprite<CLUIGroup>("meinv").SetParent(this);

		GetSprite<CLUIGroup>("pangbai").Initialize();
		GetSprite<CLUIGroup>("pangbai").SetParent(this);

		GetSprite<CLUIGroup>("wanjia").Initialize();
		GetSprite<CLUIGroup>("wanjia").SetParent(this);

		GetSprite<CLUIGroup>("zhangjiao").Initialize();
		GetSprite<CLUIGroup>("zhangjiao").SetParent(this);
	}

	//显示旁白
	public void ShowPangBai()
	{
		// One call moves the narrator forward by exactly one line. The other Show methods do the
		// same for their own character.
		GetSprite<NewbiePangbai_Group>("pangbai").NextStep();
	}

	//显示玩家
	public void ShowWanJia()
	{
		GetSprite<NewbieWanJia_Group>("wanjia").NextStep();
	}

	//显示吕布
	public void ShowLvBu()
	{
		GetSprite<NewbieLvBu_Group>("lvbu").NextStep();
	}

	//显示张角
	public void ShowZhangJiao()
	{
		GetSprite<NewbieZhangJiao_Group>("zhangjiao").NextStep();
	}

	//显示妹子
	public void ShowMeiNv()
	{
		GetSprite<NewbieMeiNv_Group>("meinv").NextStep();
	}
}
