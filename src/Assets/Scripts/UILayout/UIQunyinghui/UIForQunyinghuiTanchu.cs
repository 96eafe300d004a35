/*
 * Shows a popup about another player, opened from a player entry. Initialize centres the popup on
 * the object tagged "UIParent", reads count and ownGenID from the UIForQunYingHui three parents up
 * and btnID from its UIForQunyinghuiPlayerGroup parent, then sends GetPlayer for btnID. The reply
 * fills the level, name, rank, camp and head picture and stores genID. The popup's buttons visit
 * the player's country, start a battle, open the general-info panel or destroy the popup. The
 * battle and info actions use genID, so they rely on the GetPlayer reply having arrived first.
 */
using System.Collections;
using UnityEngine;

public class UIForQunyinghuiTanchu : CLUIGroup
{
	/// <summary>
	/// Overwritten from the parent group during Initialize. It identifies the target player in
	/// every request.
	/// </summary>
	public int btnID ;
	/// <summary>
	/// Filled only from the GetPlayer reply. It is sent with the battle request and the info
	/// request.
	/// </summary>
	public int genID ;
	private int ownGenID ;
	/// <summary>
	/// A snapshot of the remaining fight count taken at Initialize. The battle reply decides from
	/// it whether to enter the Battle scene.
	/// </summary>
	private int count ;
	private string otherHead ;
	/// <summary>
	/// The last GetPlayer reply, kept so that the SetNaoDai coroutine can read its face value.
	/// </summary>
	private NetQunYingHui.GetPlayer _Infro ;
	
	protected override string sprites()
	{
		return 
		@"
		lvLabel,		lvLabel,		Label;
		nameLabel,		nameLabel,		Label;
		rankLabel,		rankLabel,		Label;
		zhenyingItem,	zhenyingItem,	Item;
		zhandou,		zhandou,		Button;	
		zhencha,		zhencha,		Button;
		quxiao,			quxiao,			Button;
		guanbi,			guanbi,			Button;
		nameButton,		nameButton,		Button;
		pic,			pic,			Button;
		";
	}
	
	protected override string resources()
	{
		return 
		@"
		UIForWuJiangXinXi,	UIPrefabs/UIForWuJiangXinXi,	Panel;
		";
	}
	
	/// <summary>
	/// Returns the current genID; it does not assign anything.
	/// </summary>
	public int SetGenID()
	{
		return genID;	
	}
	
	public override void Initialize() 
	{
		// The popup takes the x and y of the object tagged "UIParent" and keeps its own z depth.
		base.transform.position = new Vector3(GameObject.FindWithTag("UIParent").transform.position.x,GameObject.FindWithTag("UIParent").transform.position.y,base.transform.position.z);
			
		base.transform.localScale = Vector3.one;
		count= ((UIForQunYingHui)uiParent.uiParent.uiParent).SetCount();
		btnID=((UIForQunyinghuiPlayerGroup)uiParent).SetBtnID();
		// Parent values are read before base.Initialize, and child sprites are used only after it.
		base.Initialize();
		InitButton();
		ownGenID=((UIForQunYingHui)uiParent.uiParent.uiParent).SetOwnGenID();
		
		GetSprite<UIForQunyinghuiItem>("zhenyingItem").Initialize();
		gamelogic.SendMsg(new NetQunYingHui.GetPlayer(this,btnID));
	}
	
	public void RecvNetQunYingHui_GetPlayer(NetQunYingHui.GetPlayer netAnalysis)
	{
		_Infro =netAnalysis;
		genID = netAnalysis.gID;
		otherHead =netAnalysis.face;
		GetSprite<SpriteText>("lvLabel").Text = netAnalysis.level.ToString(); 
		GUIUtils.SetNameLabel(GetSprite<CLUILabel>("nameLabel"),netAnalysis.name,200);
		GetSprite<CLUILabel>("nameLabel").useSlideDown();
		// The label's size is taken from its corners: length is the right edge minus the left
		// edge, and width is the top edge minus the bottom edge.
		float length = GetSprite<CLUILabel>("nameLabel").BottomRight.x - GetSprite<CLUILabel>("nameLabel").TopLeft.x;
		float width = GetSprite<CLUILabel>("nameLabel").TopLeft.y - GetSprite<CLUILabel>("nameLabel").BottomRight.y;
		// The button is centred over the label. A label at (10,0) that is 120 long and 30 high
		// gives a button at (70,15,-2) with a 120 by 30 collider.
		GetSprite<UIButton>("nameButton").transform.localPosition =new Vector3(GetSprite<CLUILabel>("nameLabel").transform.localPosition.x + length/2, GetSprite<CLUILabel>("nameLabel").transform.localPosition.y + width/2, -2);
		GetSprite<UIButton>("nameButton").GetComponent<BoxCollider>().size = new Vector3(length , width);
		GetSprite<UIButton>("nameButton").width = length;
		GetSprite<UIButton>("nameButton").height = width;
		GetSprite<SpriteText>("rankLabel").Text = netAnalysis.rank.ToString(); 
		// _Infro is assigned at the start of this method, so the coroutine sees the current reply.
		StartCoroutine(SetNaoDai());
		GetSprite<UIForQunyinghuiItem>("zhenyingItem").SetZhenYing(netAnalysis.team);
	}
	
	
	private void InitButton()
	{
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		GetSprite<UIButton>("nameButton").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("nameButton").methodToInvoke = "OnFangWen";
		GetSprite<UIButton>("zhandou").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("zhandou").methodToInvoke = "OnZhandou";
		GetSprite<UIButton>("zhencha").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("zhencha").methodToInvoke = "OnZhencha";
		GetSprite<UIButton>("quxiao").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("quxiao").methodToInvoke = "OnQuxiao";
	}
	
	private void OnFangWen()
	{
		LoadingData _load = new LoadingData();
		// The visit request uses btnID and 0 and is handed to the OtherCountry scene load.
		_load.msgList.Add(new NetFriend.friendVisit(btnID,0));
		SencesContral.Instance.LoadSence("OtherCountry",_load,false);
		
	}
	
	private void OnGuanBi()
	{
		GameObject.Destroy(gameObject);
	}
	
	private void OnZhandou()
	{
		// The battle request sends the player's own genID, the target's btnID and the target's
		// genID.
		gamelogic.SendMsg(new NetQunYingHui.GetStartBattle(this,ownGenID,btnID,genID));
	}
	
	public void RecvNetQunYingHui_GetStartBattle(NetQunYingHui.GetStartBattle netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{				
			// The rewards and coin label are updated on any successful reply, before the fight
			// count is checked.
			GamePlayer.Instance.coin_qyh =netAnalysis.getCoin;
			GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
			GamePlayer.Instance.exp_qyh = netAnalysis.getExp;
			GamePlayer.Instance.zhenfa_qyh =netAnalysis.lineupName;
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			// Only a positive count sets qunyinghuiFight and loads the Battle scene; a count of 0
			// or less shows a message instead.
			if(count>0)
			{
				GamePlayer.Instance.qunyinghuiFight = true;
				SencesContral.Instance.LoadSence("Battle",null,true);
			}else
			{
				GMLog.CreatGMLog("对不起，您的战斗次数已消耗殆尽，请增加次数!",CLUILabel.Enum_NormalColor.Huang,0.2f);	
			}	
		}
		else
		{
			// On failure, the server's reason text is shown as it is.
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);	
		}
	}
	
	private void OnZhencha()
	{
		// The info panel is loaded, initialized, parented to this popup and asked for genID, and
		// its jiegu button is then hidden by scaling it to zero.
		Load("UIForWuJiangXinXi");
		GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").Initialize(); 
		GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").SetParent(this);
		GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").SendInitMsg(genID); 
		GetSprite<UIForWuJiangXinXi>("UIForWuJiangXinXi").GetSprite<UIButton>("jiegu").transform.localScale = Vector3.zero;
		
	}
	
	private void OnQuxiao()
	{
		GameObject.Destroy(gameObject);
	}
	
	IEnumerator SetNaoDai()
	{
		// StartCoroutine runs this step at once, so the texture is set before the first yield.
		GUIUtils.SetHeadTexture(GetSprite<UIButton>("pic").gameObject,_Infro.face);
		yield return null;
	}
}
