/*
 * Drives the VIP window. Initialize sets up the lists and buttons, finds the two NumberMaker digit
 * displays and asks the server for the current VIP status. The status reply fills the progress
 * bar, labels and level digits, stores the level and count in static fields that the explain and
 * info groups read, and passes the data to the VIP list. Paging goes out through FanYe and returns
 * in RecvNetVIP_vipRight, while the list swaps and arrows are toggled by setting scale to zero or
 * one.
 */
using UnityEngine;
using System.Xml;

public class UIForVIPGroup : CLUIGroup 
{
	private NumberMaker numMaker;
	private NumberMaker numMaker1;
	public XmlDocument doc ;
	/// <summary>
	/// Both hold the level from the last status reply; Lingjiang is the one the other VIP groups
	/// read, and 9 is treated as the top level.
	/// </summary>
	public static int IsLingJiang_Level;
	public static int Lingjiang;
	int	m_nPageAllCount;     //总页数
	public static int count;
	protected override string sprites()
	{
		return @"
		Button_ChongZhi,		Button_ChongZhi,		Button;
		Button_Exit,			Button_Exit,			Button;
		Label_ZaiChongZhi,		Label_ZaiChongZhi,		Label;
		Label_yuanbaoshu,		Label_yuanbaoshu,		Label;
		ButtonYouJianTou,		ButtonYouJianTou,		Button;
		ButtonZuoJianTou,		ButtonZuoJianTou,		Button;	
		HP_Tiao,				HP_Tiao,				ProgressBar;
		ListForVIP,				ListForVIP,				List;
		ListForVIP_xiangxi,		ListForVIP_xiangxi,		List;
		vipImage1,				vipImage1,				Button;
		";
	}

	protected override string resources()
	{
		return @"
		UIForPay,	UIPrefabs/UIForPay,		Group;
		";
	}
	
	public override void Initialize()
	{
		base.Initialize();
		InitList();
		InitButton();
		// Find returns null when no child has that name, so a missing child makes GetComponent
		// throw here.
		numMaker = transform.Find("symbol_DengJi").GetComponent<NumberMaker>();
		numMaker1 = transform.Find("symbol_DengJiJia").GetComponent<NumberMaker>();
		gamelogic.SendMsg(new NetVIP.get_cur_status(this));
		transform.localPosition = new Vector3(0f,0f,-20f);
	}

	void InitButton()
	{
		GetSprite<UIButton>("Button_ChongZhi").scriptWithMethodToInvoke = this; 
		GetSprite<UIButton>("Button_ChongZhi").methodToInvoke = "OnButton_ChongZhi"; 
		
		GetSprite<UIButton>("Button_Exit").scriptWithMethodToInvoke = this; 
		GetSprite<UIButton>("Button_Exit").methodToInvoke = "OnButton_Exit"; 
		
		GetSprite<UIButton>("ButtonYouJianTou").scriptWithMethodToInvoke = this; 
		GetSprite<UIButton>("ButtonYouJianTou").methodToInvoke = "OnButtonYouJianTou"; 
		
		GetSprite<UIButton>("ButtonZuoJianTou").scriptWithMethodToInvoke = this; 
		GetSprite<UIButton>("ButtonZuoJianTou").methodToInvoke = "OnButtonZuoJianTou"; 
		
	}
	void InitList()
	{
		GetSprite<CLUIList>("ListForVIP").SetParent(this);
		GetSprite<CLUIList>("ListForVIP").Initialize();
		GetSprite<CLUIList>("ListForVIP_xiangxi").transform.localScale = Vector3.zero;
		GetSprite<CLUIList>("ListForVIP").transform.localScale = Vector3.one;
	}
	void OnButton_ChongZhi()
	{
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
		Load("UIForPay");
		GetSprite<CLUIGroup>("UIForPay").Initialize();
		SetParent(this);
		GetSprite<UIForPay>("UIForPay").SetScript(2);	
	}
	void OnButton_Exit()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		Destroy(gameObject);
	}
	void OnButtonYouJianTou()
	{
		GetSprite<ListForVIP>("ListForVIP").ToNextPage();
	}
	void OnButtonZuoJianTou()
	{
		GetSprite<ListForVIP>("ListForVIP").ToLastPage();
	}
	public void RecvNetVIP_get_cur_status(NetVIP.get_cur_status netAnalysis)
	{
		// Both arrows start hidden on every status reply and reappear only when ShowJiantou runs.
		GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
		GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
		IsLingJiang_Level = netAnalysis.level;
		Lingjiang = netAnalysis.level;
		count = netAnalysis.count;
		// At level 9 the bar is full. Below it the bar shows the fraction already paid: gold_need
		// 1000 and need_gold 250 give (1000 - 250) / 1000 = 0.75. The equality branch also covers
		// both being 0, where the formula would divide by zero.
		if(Lingjiang == 9)
		{
			GetSprite<UIProgressBar>("HP_Tiao").Value = 1;
		}
		else
		{
			if(netAnalysis.gold_need == netAnalysis.need_gold)
			{
				GetSprite<UIProgressBar>("HP_Tiao").Value = 0;
			}
			else
			{
				GetSprite<UIProgressBar>("HP_Tiao").Value = ((float)netAnalysis.gold_need - (float)netAnalysis.need_gold)/netAnalysis.gold_need;
			}
		}
		setLabel(netAnalysis);
		SetDengJi(netAnalysis.level);
		// The level is passed in as the page count, but ShowJiantou reloads the count from
		// ListForVIP.number, so this value only lasts until the next arrow refresh.
		SetCountPage(Lingjiang);
		if(netAnalysis.flag == 1)
		{
			GetSprite<ListForVIP>("ListForVIP").CleateLabel(netAnalysis);
		}
	}
	void setLabel(NetVIP.get_cur_status netAnalysis)
	{
		if(Lingjiang == 9)
		{
			GetSprite<SpriteText>("Label_ZaiChongZhi").Text = "您已经是VIP顶级";
		}
		else
		{
			GetSprite<SpriteText>("Label_ZaiChongZhi").Text = "  再充值 " + netAnalysis.need_gold + " 元宝成为";	
		}
		GetSprite<SpriteText>("Label_yuanbaoshu").Text = netAnalysis.gold.ToString();
	}
//用纹理图实现数字代替label 
	void SetDengJi(int DengJi)
	{
		// At level 9 only the current digit is drawn and vipImage1 is hidden; otherwise level 3,
		// for example, draws 3 as the current level and 4 as the next.
		if(DengJi == 9)
		{
			numMaker.MakeNum(DengJi.ToString());
			GetSprite<UIButton>("vipImage1").transform.localScale = Vector3.zero;
		}
		else
		{
			int VIP_fen = DengJi + 1;
			numMaker.MakeNum(DengJi.ToString());
			numMaker1.MakeNum(VIP_fen.ToString());
		}
	}
//显示页面上的箭头
	private void ShowJiantou(int curPage)
	{
		// With 0 pages only the right arrow shows. With more than 1, page 1 shows only the right
		// arrow, a middle page shows both and the last page shows only the left. With exactly 1
		// page, or a page past the end, the arrows keep whatever scale they had.
		m_nPageAllCount = ListForVIP.number;
		if(m_nPageAllCount == 0)
		{
			//第一页
			GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.one;
			GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
		}
		if(m_nPageAllCount > 1)
		{
			
			if(curPage < m_nPageAllCount)
			{
				if(curPage == 1)
				{
					//第一页
					GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.one;
					GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
				}
				else 
				{
					GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.one;
					GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.one;
				}
			}
			else if(curPage == m_nPageAllCount)
			{
				//最后一页
				GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.one;
				GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
			}
		}
	}

	public void SetCurPage(int curPage)
	{
		ShowJiantou(curPage);
	}

	public void SetCountPage(int countPage)
	{
		m_nPageAllCount = countPage;
	}
//翻页
	public void FanYe(int nPageNumber)
	{
		gamelogic.SendMsg(new NetVIP.vipRight(this,nPageNumber));
	}
	public void RecvNetVIP_vipRight(NetVIP.vipRight netAnalysis)
	{		
		if(netAnalysis.flag == 1)
		{
			GetSprite<ListForVIP>("ListForVIP").CleateList(netAnalysis);
		}
	}
 	//充值界面充值成功后回调 (充值成功后调用)
	public void SetYB(int nCurGold)
	{
		// Going through OnButton_Exit plays the click sound and destroys the whole VIP window; the
		// gold value is not used.
		OnButton_Exit();
	}

	public void CreateListInfo()
	{
		// Switching to the detail list also hides the arrows; CreateListVIp brings the summary
		// list back and recomputes the arrows for the given page.
		GetSprite<CLUIList>("ListForVIP").transform.localScale = Vector3.zero;
		GetSprite<CLUIList>("ListForVIP_xiangxi").transform.localScale = Vector3.one;
		GetSprite<CLUIList>("ListForVIP_xiangxi").SetParent(this);
		GetSprite<CLUIList>("ListForVIP_xiangxi").Initialize();
		clearjiantou();
	}
	public void CreateListVIp(int curPage)
	{
		GetSprite<CLUIList>("ListForVIP").transform.localScale = Vector3.one;
		GetSprite<CLUIList>("ListForVIP_xiangxi").transform.localScale = Vector3.zero;
		ShowJiantou(curPage);
	}
	public void clearjiantou()
	{
		GetSprite<UIButton>("ButtonYouJianTou").transform.localScale = Vector3.zero;
		GetSprite<UIButton>("ButtonZuoJianTou").transform.localScale = Vector3.zero;
	}
}
