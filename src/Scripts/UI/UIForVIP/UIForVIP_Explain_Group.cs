/*
 * Fills one VIP level's gift panel inside the VIP list and handles claiming that gift. The parent
 * must be a ListForVIP, since the claim and detail buttons cast uiParent to it. A status reply or
 * a paging reply sets the labels and the gift icon and has ListForLabel build its rows for a
 * level. The claim button sends getGift, and its reply refreshes the main screen and logs what was
 * received.
 */
using UnityEngine;

public class UIForVIP_Explain_Group : CLUIGroup  {

	protected override string sprites()
	{
		return @"
		Button_LingJiang,		Button_LingJiang,		Button;
		ListForLabel,			ListForLabel,			List;
		Label_liangshi,			Label_liangshi,			Label;
		Label_libao_name,		Label_libao_name,		Label;
		Label_tequan_name,		Label_tequan_name,		Label;
		Label_renkou,			Label_renkou,			Label;
		Label_shibing,			Label_shibing,			Label;
		Label_tongbi,			Label_tongbi,			Label;
		Label_yuanbao,			Label_yuanbao,			Label;
		Label_baoxiang,			Label_baoxiang,			Label;
		Button_LingJiangHui,	Button_LingJiangHui,	Button;
		TU,						TU,						Button;
		Button_xianshixiangxi	,Button_xianshixiangxi,	Button;
		";
	}
	
	protected override string resources()
	{
		return @"
		UIForVIPGroup,		UIPrefabs/UIForVIP/UIForVIPGroup,				Group;
		";
	}
	public override void Initialize()
	{
		base.Initialize();
		InitList();
		InitButton();
	}
	
	void InitButton()
	{
		GetSprite<UIButton>("Button_LingJiang").scriptWithMethodToInvoke = this; 
		GetSprite<UIButton>("Button_LingJiang").methodToInvoke = "OnButton_LingJiang"; 
		GetSprite<UIButton>("Button_LingJiangHui").scriptWithMethodToInvoke = this; 
		GetSprite<UIButton>("Button_LingJiangHui").methodToInvoke = "OnBButton_LingJiangHui"; 
		GetSprite<UIButton>("Button_xianshixiangxi").scriptWithMethodToInvoke = this; 
		GetSprite<UIButton>("Button_xianshixiangxi").methodToInvoke = "OnButton_xianshixiangxi"; 
		// The live claim button shows only when the static count is 0, the player's level equals
		// the level the list is showing in ListForVIP.leave, and that level is not 0; in every
		// other case the grey button takes its place.
		if(UIForVIPGroup.count == 0 && UIForVIPGroup.Lingjiang == ListForVIP.leave && UIForVIPGroup.Lingjiang != 0)
		{
			GetSprite<UIButton>("Button_LingJiang").transform.localScale = Vector3.one;
			GetSprite<UIButton>("Button_LingJiangHui").transform.localScale = Vector3.zero;
		}else
		{
			GetSprite<UIButton>("Button_LingJiang").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("Button_LingJiangHui").transform.localScale = Vector3.one;
		}
	}
	void InitList()
	{
		GetSprite<CLUIList>("ListForLabel").SetParent(this);
		GetSprite<CLUIList>("ListForLabel").Initialize();
	}
	void OnButton_LingJiang()
	{
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
		// The buttons swap before the request is sent, so a second press reaches only the grey
		// button, which just shows a message.
		GetSprite<UIButton>("Button_LingJiang").transform.localScale = Vector3.zero;
		GetSprite<UIButton>("Button_LingJiangHui").transform.localScale = Vector3.one;
		gamelogic.SendMsg(new NetVIP.getGift(this,UIForVIPGroup.Lingjiang));
		((ListForVIP)uiParent).UpdateCamera();
	}
	void OnBButton_LingJiangHui()
	{
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
		GMLog.CreatGMLog("你不能领奖啦！",CLUILabel.Enum_NormalColor.Huang,0.2f);
	}
	void OnButton_xianshixiangxi()
	{
		((ListForVIP)uiParent).CreateListInfolist();
	}
	/// <summary>
	/// The status overload builds rows for the player's own level, while the paging overload builds
	/// them for the level the list is showing.
	/// </summary>
	public void CreateListLabel(NetVIP.get_cur_status netAnalysis)
	{
		setLabel(netAnalysis);
		GetSprite<ListForLabel>("ListForLabel").CleateLabel(UIForVIPGroup.Lingjiang);
	}
	public void CreateListLabel(NetVIP.vipRight netAnalysis)
	{
		setLabel(netAnalysis);
	GetSprite<ListForLabel>("ListForLabel").CleateLabel(ListForVIP.leave);
	}
	void setLabel(NetVIP.get_cur_status netAnalysis)
	{
		// Amounts get a " + " prefix, and the chest line joins itemName and itemNum after "  x".
		GetSprite<SpriteText>("Label_yuanbao").Text = " + " + netAnalysis.giftList.gold;	
		GetSprite<SpriteText>("Label_liangshi").Text = " + " + netAnalysis.giftList.food;	
		GetSprite<SpriteText>("Label_libao_name").Text = netAnalysis.giftList.name;	
		GetSprite<SpriteText>("Label_shibing").Text = " + " + netAnalysis.giftList.soldier;	
		GetSprite<SpriteText>("Label_tongbi").Text = " + " + netAnalysis.giftList.coin;	
		GetSprite<SpriteText>("Label_renkou").Text = " + " + netAnalysis.giftList.pop;	
		GetSprite<SpriteText>("Label_baoxiang").Text = netAnalysis.giftList.itemName + "  x" + netAnalysis.giftList.itemNum;
		GUIUtils.SetButtonTexture(GetSprite<UIButton>("TU"),netAnalysis.giftList.itemPic);
		// At level 0 the title names the next level instead, so level 0 with next_level 1 reads
		// vip1级特权.
		if(netAnalysis.level == 0)
		{
			GetSprite<SpriteText>("Label_tequan_name").Text = "vip" + netAnalysis.next_level +"级特权";
		}else
		{
			GetSprite<SpriteText>("Label_tequan_name").Text = "vip" + netAnalysis.level +"级特权";
		}
	}
	void setLabel(NetVIP.vipRight netAnalysis)
	{
		GetSprite<SpriteText>("Label_yuanbao").Text = " + " + netAnalysis.gold;	
		GetSprite<SpriteText>("Label_liangshi").Text = " + " + netAnalysis.food;	
		GetSprite<SpriteText>("Label_libao_name").Text = netAnalysis.name;	
		GetSprite<SpriteText>("Label_shibing").Text = " + " + netAnalysis.soldier;	
		GetSprite<SpriteText>("Label_tongbi").Text = " + " + netAnalysis.coin;	
		GetSprite<SpriteText>("Label_renkou").Text = " + " + netAnalysis.pop;	
		GetSprite<SpriteText>("Label_baoxiang").Text = netAnalysis.itemName + "  x" + netAnalysis.itemNum;	
		GetSprite<SpriteText>("Label_tequan_name").Text = "vip" + netAnalysis.vip_level +"级特权";
		GUIUtils.SetButtonTexture(GetSprite<UIButton>("TU"),netAnalysis.itemPic);
	}
	public void RecvNetVIP_getGift(NetVIP.getGift netAnalysis)
	{
		// The main screen labels refresh first. In the log, the 军令 part is dropped when order is 0
		// and the 元宝 part when gold is 0, so order 0 with gold 50 ends with 元宝 ：50 followed by the
		// item.
		GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
		GMLog.CreatGMLog("您已得到：  "
		+"人口 :"+netAnalysis.pop
		+";  粮草 ："+netAnalysis.food
		+";  铜币 ："+netAnalysis.coin
		+";  士兵 ："+netAnalysis.soldier
		+";  "+(netAnalysis.order==0? "" : "军令 ：" + netAnalysis.order + ";  ")
		+(netAnalysis.gold==0?"":"元宝 ："+netAnalysis.gold)
		+"  "+netAnalysis.itemName
		+"x"+netAnalysis.itemNum
		+"。",CLUILabel.Enum_NormalColor.Huang,0.2f);
	}
}
