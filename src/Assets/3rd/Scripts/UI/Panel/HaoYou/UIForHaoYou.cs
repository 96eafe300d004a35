/*
 * Main friends panel with four tabs: a paged friend list, a list of players to add, incoming
 * requests and a search view. Each tab handler resets the lists through InitList, resizes the
 * background and, except for search, sends a request through gamelogic. The reply handlers copy
 * page numbers and entries into shared state and redraw. Horizontal paging (curPageH, totalPageH,
 * dataList) belongs to the friend list, and vertical paging (curPageV, totalPageV, reqList) to the
 * request list. Child groups edit these fields directly and then call SetReDataList or
 * SetReReqList.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIForHaoYou : CLUIPanel
{
	/// <summary>
	/// Friend-list paging with 1 as the first page, as SetLineUpZuoYou assumes. Each successful
	/// reply overwrites these values.
	/// </summary>
	public int curPageH;
	public int totalPageH;
	
	/// <summary>
	/// Request-list paging, also read by request rows and sent with accept or refuse so the reply
	/// returns this same page.
	/// </summary>
	public int curPageV;
	public int totalPageV;
	
	/// <summary>
	/// These lists are emptied and refilled in place on each successful reply.
	/// </summary>
	public ArrayList reqList;
	public ArrayList dataList;

	/// <summary>
	/// friend_id of each user in the last successful add-view reply, kept in reply order.
	/// </summary>
	public ArrayList friendIDAll;

	protected override string sprites ()
	{
		return @"
		guanbi,			guanbi,			    Button;
		Item,			Item,				Item;
		haoyouList,		haoyouList,			List;
		recvList,		recvList,			List;
		itemBaiShengRen,itemBaiShengRen,	Button;
		itemHaoYou,		itemHaoYou,			Button;
		itemQingLai,	itemQingLai,		Button;
		itemZhaoMu,		itemZhaoMu,			Button;
		lingqi,			lingqi,				Button;	
		alllingqi,		alllingqi,			Button;	
		you,			you,				Button;
		zuo,			zuo,				Button;
		shang,			shang,				Button;
		xia,			xia,				Button;
		Noqinglai,		Noqinglai,			Button;
		di,				di,					Button;
		page_num,		page_num,			Label;
		";
	}

	protected override string resources ()
	{
		return string.Empty;
	}

	/// <summary>
	/// OnHaoYou runs before InitArrayList, so the panel opens on the friend tab with its FriendView
	/// request already sent. The lists that the reply handlers refill are created afterwards.
	/// </summary>
	public override void Initialize ()
	{
		base.Initialize ();
		InitItem ();
		InitButton ();
		OnHaoYou ();
		InitArrayList ();
	}

	private void InitArrayList()
	{
		reqList = new ArrayList ();
		dataList = new ArrayList ();
		friendIDAll = new ArrayList ();
	}

	/// <summary>
	/// Blanks the panel between tabs. It empties both lists, hides the four arrows and the
	/// no-requests marker by zero scale, clears the page label, and deactivates the two claim
	/// buttons that only the add tab turns back on.
	/// </summary>
	private void InitList()
	{
		GetSprite<CLUIList> ("haoyouList").SetParent (this);
		GetSprite<CLUIList> ("haoyouList").Initialize ();
		GetSprite<CLUIList> ("recvList").SetParent (this);
		GetSprite<CLUIList> ("recvList").Initialize ();

		GetSprite<UIButton> ("zuo").transform.localScale = Vector3.zero;
		GetSprite<UIButton> ("you").transform.localScale = Vector3.zero;
		GetSprite<UIButton> ("shang").transform.localScale = Vector3.zero;
		GetSprite<UIButton> ("xia").transform.localScale = Vector3.zero;

		GetSprite<ListForHaoYouMsg> ("recvList").ClearList ();
		GetSprite<ListForHaoYou> ("haoyouList").ClearList ();
		GetSprite<UIButton> ("Noqinglai").transform.localScale = Vector3.zero;
		GetSprite<SpriteText> ("page_num").Text = string.Empty;

		GetSprite<UIButton> ("lingqi").gameObject.SetActive (false);
		GetSprite<UIButton> ("alllingqi").gameObject.SetActive (false);
	}

	private void InitItem()
	{
		GetSprite<CLUIItem> ("Item").SetParent (this);
		GetSprite<CLUIItem> ("Item").Initialize ();
	}

	/// <summary>
	/// Every handler is bound by its method name as a string, so renaming an On method means
	/// changing its string here.
	/// </summary>
	private void InitButton()
	{
		GetSprite<UIButton> ("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("guanbi").methodToInvoke = "OnGuanBi";

		GetSprite<UIButton> ("itemBaiShengRen").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("itemBaiShengRen").methodToInvoke = "OnBaiShenRen";
		GetSprite<UIButton> ("itemHaoYou").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("itemHaoYou").methodToInvoke = "OnHaoYou";
		GetSprite<UIButton> ("itemQingLai").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("itemQingLai").methodToInvoke = "OnQingLai";
		GetSprite<UIButton> ("itemZhaoMu").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("itemZhaoMu").methodToInvoke = "OnZhaoMu";

		GetSprite<UIButton> ("lingqi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("lingqi").methodToInvoke = "OnLingQi";
		GetSprite<UIButton> ("alllingqi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("alllingqi").methodToInvoke = "OnAllLingQi";
		
		GetSprite<UIButton> ("zuo").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("zuo").methodToInvoke = "OnZuo";
		GetSprite<UIButton> ("you").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("you").methodToInvoke = "OnYou";

		GetSprite<UIButton> ("shang").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("shang").methodToInvoke = "OnShang";
		GetSprite<UIButton> ("xia").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("xia").methodToInvoke = "OnXia";
	}

	/// <summary>
	/// On a flag of 1, the page fields and friend entries are replaced and the list redrawn. The
	/// arrows and page label are redrawn in every case, from whatever the fields hold.
	/// </summary>
	public void RecvFriendView(NetHaoYou.FriendView netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			curPageH = netAnalysis.pageNo;
			totalPageH = netAnalysis.pageCount;

			dataList.RemoveRange(0, dataList.Count);
			for(int i = 0; i < netAnalysis.dataFriendList.Length; ++i)
			{
				dataList.Add(netAnalysis.dataFriendList[i]);
			}
			GetSprite<ListForHaoYou> ("haoyouList").SetList(dataList);
		}
		SetLineUpZuoYou ();
	}

	/// <summary>
	/// Same steps as RecvFriendView. OnYou or OnZuo has already moved curPageH, and a flag of 1
	/// replaces it with the page the server sent.
	/// </summary>
	public void PageScrollH(NetHaoYou.PageScrollH netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			curPageH = netAnalysis.pageNo;
			totalPageH = netAnalysis.pageCount;
			
			dataList.RemoveRange(0, dataList.Count);
			for(int i = 0; i < netAnalysis.dataFriendList.Length; ++i)
			{
				dataList.Add(netAnalysis.dataFriendList[i]);
			}
			GetSprite<ListForHaoYou> ("haoyouList").SetList(dataList);
		}
		SetLineUpZuoYou ();
	}

	public void PageScrollV(NetHaoYou.PageScrollV netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			curPageV = netAnalysis.pageNo;
			totalPageV = netAnalysis.pageCount;
			
			reqList.RemoveRange(0, reqList.Count);
			for(int i = 0; i < netAnalysis.dataFriendReqList.Length; ++i)
			{
				reqList.Add(netAnalysis.dataFriendReqList[i]);
			}
			GetSprite<ListForHaoYouMsg> ("recvList").SetReqList(reqList);
		}
		SetLineUpShangXia ();
	}

	/// <summary>
	/// The add list receives the whole reply, and friendIDAll is rebuilt from the same users array.
	/// </summary>
	public void RecvFriendAddView(NetHaoYou.FriendAddView netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			friendIDAll.RemoveRange(0, friendIDAll.Count);
			GetSprite<ListForHaoYou>("haoyouList").SetAddList(netAnalysis);
			for(int i = 0; i < netAnalysis.users.Length; ++i)
			{
				friendIDAll.Add (netAnalysis.users[i].friend_id);
			}
		}
		else
		{
			
		}
	}

	public void RecvFriendAddViewRefresh(NetHaoYou.FriendAddViewRefresh netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			friendIDAll.RemoveRange(0, friendIDAll.Count);
			GetSprite<ListForHaoYou>("haoyouList").SetAddList(netAnalysis);
			for(int i = 0; i < netAnalysis.users.Length; ++i)
			{
				friendIDAll.Add (netAnalysis.users[i].friend_id);
			}
		}
		else
		{
			
		}
	}

	/// <summary>
	/// Unlike PageScrollV, this handler redraws the arrows only when the flag is 1.
	/// </summary>
	public void RecvFriendReqView(NetHaoYou.FriendReqView netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			curPageV = netAnalysis.pageNo;
			totalPageV = netAnalysis.pageCount;

			reqList.RemoveRange(0, reqList.Count);
			for(int i = 0; i < netAnalysis.dataFriendReqList.Length; ++i)
			{
				reqList.Add(netAnalysis.dataFriendReqList[i]);
			}
			GetSprite<ListForHaoYouMsg> ("recvList").SetReqList(reqList);
			SetLineUpShangXia();
		}
	}

	public void RecvAddSendAll(NetHaoYou.FriendAddSendAll netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{

		}
	}
	
	void OnGuanBi()
	{
		GameObject.Destroy (gameObject);
	}

	void OnLingQi()
	{
		((MainForMyCountry)gamelogic).SendMsg (new NetHaoYou.FriendAddView(this));
	}

	void OnAllLingQi()
	{
		((MainForMyCountry)gamelogic).SendMsg (new NetHaoYou.FriendAddSendAll(this));
	}

	/// <summary>
	/// Every tab handler starts with InitList so nothing from the previous tab stays visible. The
	/// friend and add tabs use an 875 by 396 background; the request and search tabs use 875 by
	/// 430, moved down by 17.
	/// </summary>
	void OnHaoYou()
	{
		InitList ();
		GetSprite<UIButton> ("di").SetSize (875, 396);
		GetSprite<UIButton> ("di").SetOffset (new Vector3 (0, 0, -2));
		GetSprite<CLUIItem>("Item").ShowSprite("itemHaoYou", true);

		((MainForMyCountry)gamelogic).SendMsg(new NetHaoYou.FriendView(this));
	}
	
	void OnBaiShenRen()
	{
		InitList ();
		GetSprite<UIButton> ("di").SetSize (875, 396);
		GetSprite<UIButton> ("di").SetOffset (new Vector3 (0, 0, -2));
		GetSprite<UIButton> ("lingqi").gameObject.SetActive (true);
		GetSprite<UIButton> ("alllingqi").gameObject.SetActive (true);
		GetSprite<CLUIItem>("Item").ShowSprite("itemBaiShengRen", true);

		((MainForMyCountry)gamelogic).SendMsg (new NetHaoYou.FriendAddView(this));
	}
	
	void OnQingLai()
	{
		InitList ();
		GetSprite<CLUIItem>("Item").ShowSprite("itemQingLai", true);
		GetSprite<UIButton> ("di").SetSize (875, 430);
		GetSprite<UIButton> ("di").SetOffset (new Vector3 (0, -17, -2));

		((MainForMyCountry)gamelogic).SendMsg(new NetHaoYou.FriendReqView(this));
	}
	
	/// <summary>
	/// The search tab sends no request; it only switches the request list to its search view.
	/// </summary>
	void OnZhaoMu()
	{
		InitList ();
		GetSprite<UIButton> ("di").SetSize (875, 430);
		GetSprite<UIButton> ("di").SetOffset (new Vector3 (0, -17, -2));

		GetSprite<CLUIItem>("Item").ShowSprite("itemZhaoMu", true);

		GetSprite<ListForHaoYouMsg>("recvList").SetSearchList();
	}

	/// <summary>
	/// The left arrow shows from page 2 on, and the right arrow while pages remain. With curPageH 1
	/// and totalPageH 3, only the right arrow shows and the label reads 1/3; at 3 of 3, only the
	/// left arrow shows.
	/// </summary>
	void SetLineUpZuoYou()
	{
		if (curPageH <= 1)
		{
			GetSprite<UIButton> ("zuo").transform.localScale = Vector3.zero;
		}
		else
		{
			GetSprite<UIButton> ("zuo").transform.localScale = Vector3.one;
		}

		if (totalPageH > curPageH)
		{
			GetSprite<UIButton> ("you").transform.localScale = Vector3.one;
		}
		else
		{
			GetSprite<UIButton> ("you").transform.localScale = Vector3.zero;
		}

		GetSprite<SpriteText> ("page_num").Text = curPageH.ToString()+"/"+totalPageH.ToString();
	}

	/// <summary>
	/// The page is moved before the request and the request carries the new number. If the reply's
	/// flag is not 1, the moved value stays and PageScrollH redraws from it.
	/// </summary>
	void OnYou()
	{
		++curPageH;
		((MainForMyCountry)gamelogic).SendMsg (new NetHaoYou.PageScrollH(this, curPageH));
	}
	
	void OnZuo()
	{
		--curPageH;
		((MainForMyCountry)gamelogic).SendMsg (new NetHaoYou.PageScrollH(this, curPageH));
	}

	/// <summary>
	/// The no-requests marker is only ever shown here; InitList is what hides it. The arrow rules
	/// match SetLineUpZuoYou, but with the vertical fields and no page label.
	/// </summary>
	void SetLineUpShangXia()
	{
		if (reqList.Count < 1)
		{
			GetSprite<UIButton> ("Noqinglai").transform.localScale = Vector3.one;
		}

		if (curPageV <= 1)
		{
			GetSprite<UIButton> ("shang").transform.localScale = Vector3.zero;
		}
		else
		{
			GetSprite<UIButton> ("shang").transform.localScale = Vector3.one;
		}
		
		if (totalPageV > curPageV)
		{
			GetSprite<UIButton> ("xia").transform.localScale = Vector3.one;
		}
		else
		{
			GetSprite<UIButton> ("xia").transform.localScale = Vector3.zero;
		}
	}
	
	void OnShang()
	{
		--curPageV;
		((MainForMyCountry)gamelogic).SendMsg (new NetHaoYou.PageScrollV(this, curPageV));
	}
	
	void OnXia()
	{
		++curPageV;
		((MainForMyCountry)gamelogic).SendMsg (new NetHaoYou.PageScrollV(this, curPageV));
	}

	/// <summary>
	/// Redraw hooks for children that have already refilled dataList or reqList and set the page
	/// fields themselves.
	/// </summary>
	public void SetReDataList()
	{
		GetSprite<ListForHaoYou> ("haoyouList").SetList (dataList);
		SetLineUpZuoYou ();
	}
	
	public void SetReReqList()
	{
		GetSprite<ListForHaoYouMsg> ("recvList").SetReqList(reqList);
		SetLineUpShangXia ();
	}
}
