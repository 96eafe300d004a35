/*
 * Drives the server-selection screen, with its select button and its up and down page buttons.
 * CreateList hands the server list to FuWuQi_List, which builds one entry per server, and then
 * counts pages of four. OnUp and OnDown change m_nCurPage and scroll the list. The list's
 * ScrollToPage also reports the page back through FiveOver, which shows or hides the page buttons.
 * OnSelect sends the chosen server id, and RevcUserManager_selectServer closes the screen on
 * success.
 */
using UnityEngine;

/// <summary>
/// 服务起选择界面Group 类
/// </summary>
public class FuWuQi_Group : CLUIGroup {

	/// <summary>
	/// Set by SetPageInfo from m_nNum at four entries a page; it is never below 1.
	/// </summary>
	private int m_nPageNo;			// 总共要分的页数

	/// <summary>
	/// 1-based. FiveOver sets it directly; OnUp and OnDown step it by one.
	/// </summary>
	private int m_nCurPage;			// 当前页数

	private int m_nNum;				// 服务器数量

	/// <summary>
	/// Copied into NetDataAnalysisBase.urlbase by OnSelect, so SetUrl has to run before the player
	/// can select.
	/// </summary>
	public  string url;				// Json网址
	//初始化加载
	protected override string resources()
	{                   
		// No extra resources are loaded for this group.
		string str = @"
		";
		return str;
	}
	
	//初始化创建
	protected override string sprites()
	{                   
		// Each entry has three comma-separated fields ending in a semicolon. GetSprite looks the
		// entry up by its first field, for example GetSprite<UIButton>("select_Button").
		string str = @"
		select_Button,			select_Button,			Button;
		shang_Button,			shang_Button,			Button;
		xia_Button,				xia_Button,				Button;
		List,					List,					List;
		";
		return str;
	}
	//初始化
	public override void Initialize ()
	{
		base.Initialize ();
		// Buttons are wired before the list is built. Both steps run after base.Initialize,
		// because they look up sprites by the names declared in sprites().
		InitButton();
		InitList();
	}

	//初始化列表
	void InitList()
	{
		// ScrollToPage in FuWuQi_List reaches back through uiParent as FuWuQi_Group, so the list
		// is given this group as its parent before it is initialized.
		GetSprite<CLUIList>("List").SetParent(this);
		GetSprite<CLUIList>("List").Initialize();
	}

	/// <summary>
	/// 初始化按钮
	/// </summary>
	void InitButton()
	{
		// Each button invokes the named method on this group, so the strings have to match
		// OnSelect, OnUp and OnDown exactly.
		GetSprite<UIButton>("select_Button").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("select_Button").methodToInvoke = "OnSelect";

		GetSprite<UIButton>("shang_Button").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("shang_Button").methodToInvoke = "OnUp";

		GetSprite<UIButton>("xia_Button").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("xia_Button").methodToInvoke = "OnDown";
	}

	/// <summary>
	/// 创建服务器总列表
	/// </summary>
	/// <param name="netAnelysis">返回网络数据类</param>
	public void CreateList(UserManager.getServerList netAnelysis)
	{
		// Rebuilds the list entries first. Paging is then recomputed from the new server count,
		// which resets the view to page 1.
		GetSprite<FuWuQi_List>("List").AddFWQGroup(netAnelysis);
		m_nNum = netAnelysis.serverList.Length;

		SetPageInfo();
	}

	//选择按钮方法
	void OnSelect()
	{
		//将选择的服务器id发送过去
		int nServerId = GetSprite<FuWuQi_List>("List").GetServerId();

		// Sets the shared base URL before any request is built, so the message sent below goes to
		// this screen's address.
		NetDataAnalysisBase.urlbase = url;

		// The build version decides how selection proceeds. V_360 and V_Normal send a selectServer
		// request carrying the player id and server id; V_Develop skips the request and sends
		// StartGame to the Login logic.
		switch (VersionContral.versionName) 
			{
				case VersionName.V_360:
				gamelogic.SendMsg(new UserManager.selectServer(this, GamePlayer.Instance.users.playerId, nServerId)); 
				
					break;
				
				case VersionName.V_91:


				break;
				
				case VersionName.V_Normal:
					
					gamelogic.SendMsg(new UserManager.selectServer(this, GamePlayer.Instance.users.playerId, nServerId));
					break;

				case VersionName.V_Develop:
				(gamelogic as Login).SendMessage("StartGame");
					break;		
				
			}
	}

	/// <summary>
	/// 设置页数信息
	/// </summary>
	void SetPageInfo()
	{
		// Rounds up to whole pages of four, with at least one page. For 9 servers, 9 % 4 = 1,
		// giving 9 / 4 + 1 = 3 pages. For 8 servers it gives 2 pages, and for 0 servers it gives 1
		// page.
		if ( 0 < (m_nNum % 4))
		{
			m_nPageNo = m_nNum / 4 + 1;
		}
		else if( m_nNum / 4 == 0)
		{
			m_nPageNo = 1;
		}
		else
		{
			m_nPageNo = m_nNum / 4;
		}

		// Starts on page 1. FiveOver also refreshes the page buttons.
		FiveOver( 1 );

		SetPageBtn();
	}

	//设置翻页按钮的状态
	void SetPageBtn()
	{
		// Hiding is done by scaling to zero rather than deactivating. Down shows only while pages
		// remain after the current one, and up shows only from page 2 on.
		if ( m_nPageNo > m_nCurPage)
		{	
			GetSprite<UIButton>("xia_Button").transform.localScale = Vector3.one;
		}
		else
		{
			GetSprite<UIButton>("xia_Button").transform.localScale = Vector3.zero;
		}

		if ( m_nCurPage > 1)
		{	
			GetSprite<UIButton>("shang_Button").transform.localScale = Vector3.one;
		}
		else
		{
			GetSprite<UIButton>("shang_Button").transform.localScale = Vector3.zero;
		}
	}

	//向上翻页
	void OnUp()
	{
		m_nCurPage--;
		GetSprite<CLUIList>("List").ToLastPage();
	}

	//向下翻页
	void OnDown()
	{
		m_nCurPage++;
		GetSprite<CLUIList>("List").ToNextPage();
	}

	//查看当前页数
	public void FiveOver( int curPage)
	{
		m_nCurPage = curPage;
		SetPageBtn();
	}

	//action走完获取网络数据
	public void RevcUserManager_selectServer(UserManager.selectServer netAnalysis)
	{
		// Only flag 1 counts as success. It refreshes the label on the object named
		// qiehuanzhanghao and destroys this screen. Any other flag leaves the screen open.
		if ( 1 == netAnalysis.flag )
		{
			GameObject.Find("qiehuanzhanghao").GetComponent<QieHuanZhangHao_Group>().SetLabel();
			Destroy( gameObject );
		}
	}

	//设置地址
	public void SetUrl( string strurl )
	{
		url = strurl;
	}
}
