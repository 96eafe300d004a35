/*
 * Drives one recruitable general card in the hotel recruit list and handles the server replies
 * tied to it. SetWuJiangKa fills the labels, head texture, quality and faction from a
 * Data_General, while SetKongWuJiangKa covers the card with an empty-card prefab. The recruit
 * button sends AddNormal, and the background sends ShowGeneral. Replies reach the recruit screen
 * through uiParent.uiParent, which is cast to ZhaoMuGroupForHotel, so the card must sit in a list
 * whose parent is that screen.
 */
using UnityEngine;
using NetHotel;
public class WuJiangKaGroupForHotel : CLUIGroup
{
	/// <summary>
	/// Kept so OnHead can request this general's details by its genId.
	/// </summary>
	public Data_General data_general;
	///<summary>
	///该属性是无论是酒馆还是客栈，为了得到其中武将的编号 wujiangindex
	/// </summary>
	public int wujiangIndex;
	protected override string sprites()
	{
		return @"
		Button,			Button,			Button;
		head,			head,			Button;
		zhenying,		zhenying,		Item;
		WuJiangKaItem,	WuJiangKaItem,	Item;
		fangyu,			Label/fangyu,	Label;
		gongji,			Label/gongji,	Label;
		xingming,		Label/xingming,	Label;
		xueliang,		Label/xueliang,	Label;
		huafei,			Label/huafei,	Label;
		tongbi,			tongbi,			Button;
		yuanbao,		yuanbao,		Button;
		Di,				Di,				Button;
		";
	}

	protected override string resources()
	{
		return @"
		emptyItem,					UIPrefabs/UIForHotel/EmptyWuJiangKa,			Group;
		Hotel_ErjitishiGroup,		UIPrefabs/UIForHotel/Hotel_ErjitishiGroup,		Group;
		";
	}

	public override void Initialize()
	{
		base.Initialize();
		transform.localScale = Vector3.one;
		
		GetSprite<CLUIItem>("zhenying").Initialize();
		GetSprite<WuJiangKaItem>("WuJiangKaItem").Initialize();
		GetSprite<UIButton>("Di").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("Di").methodToInvoke = "OnHead";
		GetSprite<UIButton>("Button").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("Button").methodToInvoke = "OnZhaoMu";
	}
	
	public void SetWuJiangKa(Data_General d_general, int index)
	{
		data_general = d_general;
		wujiangIndex = index;
			
		
		// A zero coin cost means the card is priced in gold. The gold icon is shown, the coin icon
		// is scaled to zero and huafei shows gold_need. Otherwise the coin icon and coin_need are
		// shown.
		if (data_general.coin_need == 0)
		{
			GetSprite<UIButton>("yuanbao").transform.localScale = Vector3.one;
			GetSprite<UIButton>("tongbi").transform.localScale = Vector3.zero;
			GetSprite<SpriteText>("huafei").Text = data_general.gold_need.ToString();
		}
		else
		{
			GetSprite<UIButton>("yuanbao").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("tongbi").transform.localScale = Vector3.one;
			GetSprite<SpriteText>("huafei").Text = data_general.coin_need.ToString();
		}
		
		GetSprite<SpriteText>("fangyu").Text = data_general.def.ToString();
		GetSprite<SpriteText>("gongji").Text = data_general.att.ToString();
		GetSprite<SpriteText>("xingming").Text = data_general.name;
		GetSprite<SpriteText>("xueliang").Text = data_general.hp.ToString();
		GUIUtils.SetButtonTexture(GetSprite<UIButton>("head"), d_general.head);
		GetSprite<WuJiangKaItem>("WuJiangKaItem").ShowSprite(data_general.quality.ToString(), true);
		GetSprite<ZhengYingItem>("zhenying").SetZhenYing(d_general.country_id);
		
		
	
	}
	public void SetKongWuJiangKa()
	{
		// The head button is scaled to zero, and the empty-card prefab is placed at z -5 on this
		// card so the slot reads as empty.
		GetSprite<UIButton>("head").transform.localScale = Vector3.zero;
		Load("emptyItem");
		GetSprite<CLUIGroup>("emptyItem").transform.localPosition = new Vector3(0f,0f,-5f);
	}
	
	public void RecvAddNormal(NetHotel.AddNormal netAnalysis)
	{
		// On success, the player's coin and gold totals are replaced by the server's values, and
		// the main UI and the recruit screen's counters are rewritten. The empty-card prefab is
		// then loaded over this card, so the recruited slot shows as empty.
		if (netAnalysis.flag == 1)
		{
			GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
			GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			uiParent.uiParent.GetSprite<SpriteText>("shuliang_tongbi").Text = GamePlayer.Instance.users.coin_num.ToString();
			uiParent.uiParent.GetSprite<SpriteText>("shuliang_yuanbao").Text = GamePlayer.Instance.users.gold_num.ToString();
			((ZhaoMuGroupForHotel)uiParent.uiParent).GetSprite<SpriteText>("shuliang_wujiang").Text = "武将数量："+netAnalysis.curGeneralNum.ToString()+"/"+netAnalysis.maxGeneralNum.ToString();
			Load("emptyItem");
			GetSprite<CLUIGroup>("emptyItem").transform.localPosition = new Vector3(0f,0f,-5f);
		}
		else
		{
			// Failure reasons are string codes. Codes 1 and 2 show the coin and gold shortage
			// messages, and 4 shows the slot-limit message. Code 3 sends an addPlaceClick_1
			// request for this card instead of a message. Any other reason shows nothing.
			if(netAnalysis.reason.Equals("1"))
			{
				GMLog.CreatGMLog("您当前的铜币数不足。",CLUILabel.Enum_NormalColor.Huang,0.2f);
			}
			else if(netAnalysis.reason.Equals("2"))
			{
				GMLog.CreatGMLog("您当前的元宝数不足。",CLUILabel.Enum_NormalColor.Huang,0.2f);
			}
			else if(netAnalysis.reason.Equals("3"))
			{
				((MainForMyCountry)gamelogic).SendMsg(new NetHotel.addPlaceClick_1(this));
			}
			else if(netAnalysis.reason.Equals("4"))
			{
				GMLog.CreatGMLog("您当前的武将已到达武将位最大限额。",CLUILabel.Enum_NormalColor.Huang,0.2f);
			}
				
		}
	}
	
	public void RecvNetHotel_Wujiangweiman(NetHotel.addPlaceClick_1 netAnalysis)
	{
		// The popup is loaded on the recruit screen rather than on this card. It is centred on the
		// UIParent object in x and y and placed 10 units below this card's z.
		uiParent.uiParent.Load("Hotel_ErjitishiGroup");
		uiParent.uiParent.GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").transform.position = new Vector3(GameObject.FindWithTag("UIParent").transform.position.x,
	                                                                                                                   GameObject.FindWithTag("UIParent").transform.position.y,
	                                                                                                                   transform.position.z-10f);
		uiParent.uiParent.GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").Initialize();
		// The needGold value from the reply is spliced into the formatted text for ShowTextString.
		// Case 3 makes the popup's Yes call QuerenKaiqiwujiangwei on the recruit screen.
		string tishi = "您当前武将位已满.是否花费,6#"+netAnalysis.needGold.ToString()+",2#元宝开启,6";
		uiParent.uiParent.GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").GetSprite<CLUILabel>("tishixinxi_Label").GetComponent<LabelGroupForDIYText>().ShowTextString(tishi,36);
		uiParent.uiParent.GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").GetSprite<SpriteText>("tishixinxi1_Label").Text = "武将位?";
		uiParent.uiParent.GetSprite<UIForHotel_ErjitishiGroup>("Hotel_ErjitishiGroup").SetCase(3);
	}
	
	public void RecvGeneralView_ShowGeneral(NetHotel.ShowGeneral netAnalysis)
	{
		// On success, the LieZhuan panel is loaded into the recruit screen and filled from the
		// reply; otherwise the server's reason text is shown as it is.
		if (netAnalysis.flag == 1)
			{
				uiParent.uiParent.Load("LieZhuan");
				uiParent.uiParent.GetSprite<UIForWuJiangLieZhuan>("LieZhuan").Initialize();
				uiParent.uiParent.GetSprite<UIForWuJiangLieZhuan>("LieZhuan").SetLieZhuan(netAnalysis);
			}
			else
			{
				GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
			}
	}
	void OnHead()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		gamelogic.SendMsg(new NetHotel.ShowGeneral(this, data_general.genId));
	}
	///<summary>
	///功能：招募按钮对应的功能，发送招募该武将的请求
	///</summary>
	public void OnZhaoMu()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		((MainForMyCountry)gamelogic).SendMsg(new NetHotel.AddNormal(this));
	}
 
}
