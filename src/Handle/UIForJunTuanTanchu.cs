/*
 * Popup for one player picked from the list. Initialize reads btnID from the parent
 * UIForJuntuanPlayerGroup, and ownGenID and count from the UIForJuntuan three uiParent levels up,
 * then requests GetPlayer. RecvNetJunTuan_GetPlayer fills the level, name, rank, head picture and
 * team item from the reply. zhandou requests GetStartBattle; on success the battle figures are
 * copied into GamePlayer.Instance and the Battle scene loads. zhencha opens a child group,
 * nameButton switches to the OtherCountry scene for btnID, and guanbi and quxiao destroy the
 * popup.
 */
using UnityEngine;
using System.Collections;

public class UIForJunTuanTanchu : CLUIGroup
{
	private int ownGenID;
	public int btnID;
	public int genID;
	public string nameLabel;
	private int count;
	private string otherHead;
	
	/// <summary>
	/// Last GetPlayer reply. SetNaoDai reads its face field, so this must be assigned before that
	/// coroutine starts.
	/// </summary>
	private NetJunTuanZhengBa.GetPlayer _Infro;

	protected override string sprites()
	{
		return @"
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
		return @"
		UIJuntuanZhenchaGroup,	UIPrefabs/UIForJunJiYing/UIJuntuanZhenchaGroup,Group;
		UIForDianJiangTai,	UIPrefabs/UIForDianJiangTai,	Panel;
		";
	}
	
	public int SetGenID()
	{
		return genID;	
		}
	
	public int SetBtnID()
	{
		return btnID;
	}
		
		
	public override void Initialize ()
	{
		// Centres the popup on the UIParent-tagged object in x and y, but keeps its own z so its
		// depth order is unchanged.
		transform.position = new Vector3(GameObject.FindWithTag("UIParent").transform.position.x,GameObject.FindWithTag("UIParent").transform.position.y,transform.position.z);
		// These casts assume the parent chain is player group, then list, then a UIForJuntuan
		// panel. Any other chain throws InvalidCastException.
		btnID = ((UIForJuntuanPlayerGroup)uiParent).SetBtnID();
		ownGenID = ((UIForJuntuan)uiParent.uiParent.uiParent).SetOwnGenID();
		count = ((UIForJuntuan)uiParent.uiParent.uiParent).SetCount();
		base.Initialize();
		InitButton();
		// The team item is initialized before the request goes out, so SetZhenYing finds its
		// sprites when the reply arrives.
		GetSprite<UIForJuntuanItem>("zhenyingItem").Initialize();
		// The reply comes back through RecvNetJunTuan_GetPlayer, with btnID (the listed player's
		// userId) naming the player.
		gamelogic.SendMsg(new NetJunTuanZhengBa.GetPlayer(this, btnID));
		}
	
	void InitButton()
	{
		//关闭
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
	
	void OnZhandou()
	{
		gamelogic.SendMsg(new NetJunTuanZhengBa.GetStartBattle(this,btnID));
		}
	
	public void RecvNetJunTuan_GetStartBattle(NetJunTuanZhengBa.GetStartBattle netAnalysis)
	{
		// flag 1 means the battle may start; any other value only shows the server's reason text.
		if(netAnalysis.flag == 1)
		{
			GamePlayer.Instance.binglijia_jt = netAnalysis.getSol;
			GamePlayer.Instance.shangbing_jt = netAnalysis.injuredSol;
			GamePlayer.Instance.siwang_jt = netAnalysis.deadSol;
			GamePlayer.Instance.win_jt = netAnalysis.ownWin;
			GamePlayer.Instance.lose_jt = netAnalysis.eneWin;
			GamePlayer.Instance.users.sol_num = netAnalysis.curSol;
			// Refreshes the main panel's labels with the new soldier count before the scene
			// switch.
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			// Set before LoadSence so the flag is already true when the Battle scene loads.
			GamePlayer.Instance.juntuanfight = true;
			SencesContral.Instance.LoadSence("Battle", null, true);
			
			}
		else
		{
			GMLog.CreatGMLog(netAnalysis.reason,CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
		
	}
	
	public string SetName()
	{
		return nameLabel;
	}
	
	
	public void RecvNetJunTuan_GetPlayer(NetJunTuanZhengBa.GetPlayer netAnalysis)
	{
		_Infro = netAnalysis;
		nameLabel = netAnalysis.name;
		otherHead = netAnalysis.face;
		
		GetSprite<SpriteText>("lvLabel").Text = netAnalysis.level.ToString();
		GUIUtils.SetNameLabel(GetSprite<CLUILabel>("nameLabel"), netAnalysis.name, 200);
		GetSprite<CLUILabel>("nameLabel").useSlideDown ();
		
		// Size comes from the label's corners, with height as TopLeft.y minus BottomRight.y.
		// Example: corners (0,20) and (150,0) give 150 by 20, so the button centre sits 75 right
		// and 10 up from the label origin, at z -2.
		float nameLabelWidth = GetSprite<CLUILabel>("nameLabel").BottomRight.x - GetSprite<CLUILabel>("nameLabel").TopLeft.x;
		float nameLabelHeight = GetSprite<CLUILabel>("nameLabel").TopLeft.y - GetSprite<CLUILabel>("nameLabel").BottomRight.y;
		
		GetSprite<UIButton>("nameButton").transform.localPosition = new Vector3(
			GetSprite<CLUILabel>("nameLabel").transform.localPosition.x + nameLabelWidth / 2.0f,
			GetSprite<CLUILabel>("nameLabel").transform.localPosition.y + nameLabelHeight / 2.0f,
			-2);
		
		// The collider matches the drawn text, so a click anywhere on the name reaches nameButton.
		GetSprite<UIButton>("nameButton").GetComponent<BoxCollider>().size = new Vector3(
			nameLabelWidth, nameLabelHeight);
		
		GetSprite<SpriteText>("rankLabel").Text = netAnalysis.rank.ToString();
		// Started only after _Infro is set above, because the coroutine reads the face from it.
		StartCoroutine(SetNaoDai());
		GetSprite<UIForJuntuanItem>("zhenyingItem").SetZhenYing(netAnalysis.team);
	}

	void OnZhencha()
	{
		Load("UIJuntuanZhenchaGroup");
		GetSprite<UIJuntuanZhenchaGroup>("UIJuntuanZhenchaGroup").Initialize();
		// The zhencha group gets this popup as its parent, so it can reach btnID and the other
		// getters here.
		GetSprite<UIJuntuanZhenchaGroup>("UIJuntuanZhenchaGroup").SetParent(this);
		}
	
	void OnFangWen()
	{
		LoadingData loadingData = new LoadingData();
		// The friendVisit message for btnID travels with the OtherCountry scene load instead of
		// being sent from here.
		loadingData.msgList.Add(new NetFriend.friendVisit(btnID,0));
		SencesContral.Instance.LoadSence("OtherCountry",loadingData); //switch country
		}
	
	//关闭群组
	void OnGuanBi()
	{
		Destroy(gameObject);
		}
	
	void OnQuxiao()
	{
		Destroy(gameObject);
		}
	
	/// <summary>
	/// Sets the head texture on its first step, yields one frame and ends.
	/// </summary>
	IEnumerator SetNaoDai()
	{
		GUIUtils.SetHeadTexture(GetSprite<UIButton>("pic").gameObject, _Infro.face);
		yield return null;
	}
}
