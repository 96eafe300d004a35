/*
 * A list widget that rebuilds its rows from a JinRu reply, loading one JiangLi_group prefab
 * instance per reward entry and laying the rows out with five per container in a single row.
 */
using UnityEngine;
using System.Collections.Generic;

public class List : CLUIList 
{
	protected override string sprites()
	{
		return string.Empty;
	}

	protected override string resources()
	{
		string aString =
		@"
		JiangLi_group,		UIPrefabs/LianXuLingJiang/JiangLi_group,		Group;
		";
		return aString;
	}

	public override void Initialize()
	{
		base.Initialize();
		xCountForEachContainer = 5;
		yCountForEachContainer = 1;
		
	}

    public  void CleateLabel(NetLianXuDengLu.JinRu netAnalysis)
    {


        // Old rows are cleared first, so calling this again replaces the rows instead of adding to
        // them.
        ClearList();

        for (int i = 0; i < netAnalysis.list.Length; i++)
        {
            // The index suffix gives each instance a distinct name, for example "JiangLi_group2",
            // so the GetSprite calls below reach the instance just loaded.
            Load("JiangLi_group", "JiangLi_group" + i.ToString());
            GetSprite<xiao_group>("JiangLi_group" + i.ToString()).Initialize();
            GetSprite<xiao_group>("JiangLi_group" + i.ToString()).SetParent(this);
            GetSprite<xiao_group>("JiangLi_group" + i.ToString()).Create(netAnalysis.list[i]);
            LianXu_Group.Tian = netAnalysis.list[i].days;
            PutGroupToList(GetSprite<xiao_group>("JiangLi_group" + i.ToString()));
        }
    }
}
