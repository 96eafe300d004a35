/*
 * Pages server entries four to a page in one column, built one prefab instance per server. It also
 * keeps the selected entry and gives back its ServerId, and each scroll reports the page number to
 * the parent FuWuQi_Group.
 */
using UnityEngine;

public class FuWuQi_List : CLUIList {

	/// <summary>
	/// The currently selected entry, set through setGo.
	/// </summary>
	private GameObject _go;			// 被取出的物体

	//初始化加载
	protected override string resources()
	{                   
		string str = @"
		FuWuQi_XuanXiang_Group,				UIPrefabs/FuWuQi_XuanXiang_Group,				Group;
		";
		return str;	
	}
	
	//初始化创建
	protected override string sprites()
	{                   
		string str = string.Empty ;
		return str;
	}

	public override void Initialize ()
	{
		base.Initialize ();
		// One column of four per page, which matches the four-per-page count in
		// FuWuQi_Group.SetPageInfo.
		xCountForEachContainer = 1;
		yCountForEachContainer = 4;		
	}

	protected override void FirstCreatListContainer()
	{
		base.FirstCreatListContainer ();		
	}

	protected override void ScrollToPage (int curPage, int pageCount)
	{
		base.ScrollToPage (curPage, pageCount);

		(uiParent as FuWuQi_Group).FiveOver( curPage );
	}

	/// <summary>
	/// 创建服务器列表
	/// </summary>
	/// <param name="netAnelysis">返回网络数据类</param>
	public void AddFWQGroup(UserManager.getServerList netAnelysis)
	{
		// Clears old entries first, so calling this again replaces the list rather than appending
		// to it.
		ClearList();
		for ( int i = 0; i < netAnelysis.serverList.Length; i++)
		{
			// Entries are keyed by index, for example FuWuQi_XuanXiang_Group0. Each is initialized
			// before setInfo gets the matching serverList element, and is then added to the list.
			Load("FuWuQi_XuanXiang_Group", "FuWuQi_XuanXiang_Group" + i.ToString());
			GetSprite<FWQInfo_Group>("FuWuQi_XuanXiang_Group" + i.ToString()).Initialize();
			GetSprite<FWQInfo_Group>("FuWuQi_XuanXiang_Group" + i.ToString()).setInfo(netAnelysis.serverList[i]);
			PutGroupToList(GetSprite<FWQInfo_Group>("FuWuQi_XuanXiang_Group" + i.ToString()));
		}
		// Runs after all real entries have been added.
		FillEmptyToList();
	}

	/// <summary>
	/// 设置选中的
	/// </summary>
	/// <param name="go">选中的服务器组件</param>
	public void setGo( GameObject go)
	{
		_go = go;
	}

	/// <summary>
	/// 将上一个选中的恢复为普通状态和黑色字体
	/// </summary>
	public void setBtnState()
	{
		// Does nothing when no entry has been selected yet. Otherwise it returns the previous
		// selection's button to NORMAL and its label to black.
		if ( null != _go )
		{
			_go.GetComponent<FWQInfo_Group>().GetSprite<UIButton>("Btn").SetControlState(UIButton.CONTROL_STATE.NORMAL);
			_go.GetComponent<FWQInfo_Group>().GetSprite<CLUILabel>("Label").NormalColor = CLUILabel.Enum_NormalColor.Black;
		}
	}

	/// <summary>
	/// 获取选中的服务器id
	/// </summary>
	/// <returns>The server identifier.</returns>
	public int GetServerId()
	{
		return _go.GetComponent<FWQInfo_Group>().ServerId;
	}
}
