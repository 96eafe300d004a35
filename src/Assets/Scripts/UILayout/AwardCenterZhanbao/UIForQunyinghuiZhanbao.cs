/*
 * Shows the server's battle records one page at a time. Initialize asks for page 1 with a page
 * size of 5. The GetBattle reply sets the "yema" label to "page/total", stores the page count and
 * the current page, sets the two arrow buttons through showJianTou and gives the records to the
 * List child. The arrow buttons only forward to the List's ToLastPage and ToNextPage. PageOver
 * requests a further page, and its reply is added through CreatListScroll, after which the label
 * and arrows are redrawn from m_nPageNo and m_nPageAllCount.
 */
using UnityEngine;

public class UIForQunyinghuiZhanbao : CLUIPanel1
{	
	/// <summary>
	/// Total page count from the last successful GetBattle reply. PageOver and ShowInfro use it as
	/// the upper bound.
	/// </summary>
	private int m_nPageAllCount;
	/// <summary>
	/// Current page. It is set from the GetBattle reply and by ShowInfro, and ReturnPageNo returns
	/// it.
	/// </summary>
	private int m_nPageNo;
	private int pageSize;

	protected override string sprites()
	{
		return 
		@"
		guanbi,				guanbi,				Button;
		jiantoushang,		jiantoushang,		Button;
		jiantouxia,			jiantouxia,			Button;
		List,				List,				List;
		yema,				yema,				Label;
		";
	}
	
	protected override string resources()
	{
		return string.Empty;
	}
	
	public override void Initialize() 
	{
		base.Initialize();
		// The same size of 5 goes with the first request and with every PageOver request.
		pageSize =5;
		gamelogic.SendMsg(new NetQunYingHui.GetBattle(this,1,pageSize));
		InitButton();
		InitList();
	}
	
	public void RecvNetQunYingHui_GetBattle(NetQunYingHui.GetBattle infro)
	{
		// Records are shown only when flag is 1 and logList is not null. Any other reply shows a
		// message and hides both arrows.
		if(infro.flag == 1  && infro.logList != null)
		{
			// For example, page 2 of 7 reads "2/7".
			GetSprite<SpriteText>("yema").Text = infro.pageNo.ToString() +"/"+ infro.totalPage.ToString();
			m_nPageAllCount = infro.totalPage;
			showJianTou(infro.pageNo,infro.totalPage);
			SetPageNo(infro.pageNo);
			GetSprite<UIForZhanbaoList>("List").CreatList(infro);
		}
		 else
		{
			GMLog.CreatGMLog("暂无战报",CLUILabel.Enum_NormalColor.Huang,0.2f);	
			// Buttons are hidden by scaling them to zero rather than by disabling them.
			GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("jiantouxia").transform.localScale = Vector3.zero;
			
		}
	}
	
	private void InitList()
	{
		GetSprite<UIForZhanbaoList>("List").SetParent(this);
		GetSprite<UIForZhanbaoList>("List").Initialize();
	}
	
	private void InitButton()
	{
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		GetSprite<UIButton>("jiantoushang").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("jiantoushang").methodToInvoke = "OnJiantoushang";
		GetSprite<UIButton>("jiantouxia").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("jiantouxia").methodToInvoke = "OnJiantouxia";
	}
	
	private void OnGuanBi()
	{
		PClose();
	}
	
	private void OnJiantoushang()
	{
		GetSprite<UIForZhanbaoList>("List").ToLastPage();
		
		
	}
	
	private void OnJiantouxia()
	{
		GetSprite<UIForZhanbaoList>("List").ToNextPage();
	}
	
	private void SetPageNo(int nPageNo)
	{
		m_nPageNo = nPageNo;
	}
	
	/// <summary>
	/// Requests page nPageNo only when it is within the stored total. With 4 pages, PageOver(5)
	/// sends nothing, and no lower bound is checked.
	/// </summary>
	public void PageOver(int nPageNo)
	{
		if(nPageNo <= m_nPageAllCount)
		{
			gamelogic.SendMsg(new NetQunYingHui.GetPageScroll(this,nPageNo,pageSize));
		}
	}
	
	public void RecvNetQunYingHui_GetPageScroll(NetQunYingHui.GetPageScroll Infro)
	{
		// Adds the received page to the list, then redraws the label from the stored m_nPageNo
		// rather than from any value in the reply.
		GetSprite<UIForZhanbaoList>("List").CreatListScroll(Infro);
		ShowInfro(m_nPageNo);
	}
	
	public void ShowInfro(int nPageNo)
	{
		m_nPageNo = nPageNo;
		GetSprite<SpriteText>("yema").Text = m_nPageNo.ToString() +"/"+ m_nPageAllCount.ToString();
		showJianTou(m_nPageNo,m_nPageAllCount);	
	}
	
	/// <summary>
	/// With 3 pages, page 1 shows only the down arrow, page 2 shows both and page 3 shows only the
	/// up arrow. A single page hides both. The three checks are not chained, so with a count of 0
	/// and page 1 the last check wins and only the up arrow shows.
	/// </summary>
	private void showJianTou(int nPageNo,int nPageCount)
	{
		if(nPageCount != 1)
		{
			if(nPageNo == 1)
			{
				GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.zero;
				GetSprite<UIButton>("jiantouxia").transform.localScale = Vector3.one;
			}
			if(nPageNo > 1 && nPageNo < nPageCount)
			{
				GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.one;
				GetSprite<UIButton>("jiantouxia").transform.localScale = Vector3.one;
			}
			if(nPageNo >= nPageCount)
			{
				GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.one;
				GetSprite<UIButton>("jiantouxia").transform.localScale = Vector3.zero;
			}
		}else
		{
			GetSprite<UIButton>("jiantoushang").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("jiantouxia").transform.localScale = Vector3.zero;
		}
	}
	
	public int ReturnPageNo()
	{
		return m_nPageNo;
	}
}
