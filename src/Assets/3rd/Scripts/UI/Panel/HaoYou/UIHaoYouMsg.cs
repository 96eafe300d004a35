/*
 * Detail popup opened from a friend card, reusing the shared layout. SetUIHaoYouMsg picks the
 * buttons for a friend (type 0) or for a candidate (any other type). Delete and add send requests,
 * mail opens UIHaoYouMail, and each Recv handler closes the popup on a flag of 1. A successful
 * delete also refills the main panel's friend page, which is reached three uiParent steps up.
 */
using UnityEngine;

public class UIHaoYouMsg : UIHaoYouCommon
{
	public int friendID;
	public int page_No;

	protected override string resources ()
	{
		return @"
		Resource,	UIPrefabs/UIForHaoYou/UIHaoYouMail,	Group;
		";
	}

	public override void Initialize ()
	{
		base.Initialize ();
		// These defaults are replaced by SetUIHaoYouMsg, which sets add, addall, visit, delete and
		// mail in both of its branches.
		GetSprite<UIButton> ("delete").gameObject.SetActive (true);
		GetSprite<UIButton> ("add").gameObject.SetActive (false);
		GetSprite<CampItem> ("zhenying").Initialize ();
	}

	public void SetUIHaoYouMsg(NetHaoYou.Data_FriendUser setUserInfo, int type)
	{
		if (type == 0)
		{
			GetSprite<UIButton> ("add").gameObject.SetActive (false);
			GetSprite<UIButton> ("addall").gameObject.SetActive (false);
			GetSprite<UIButton> ("visit").gameObject.SetActive (true);
			// A camp of -1 hides delete and mail even for a friend, leaving only visit.
			if (setUserInfo.camp != -1)
			{
				GetSprite<UIButton> ("delete").gameObject.SetActive (true);
				GetSprite<UIButton> ("mail").gameObject.SetActive (true);
			}
			else
			{
				GetSprite<UIButton> ("delete").gameObject.SetActive (false);
				GetSprite<UIButton> ("mail").gameObject.SetActive (false);
			}
		}
		else
		{
			GetSprite<UIButton> ("add").gameObject.SetActive (true);
			GetSprite<UIButton> ("addall").gameObject.SetActive (true);
			GetSprite<UIButton> ("delete").gameObject.SetActive (false);
			GetSprite<UIButton> ("mail").gameObject.SetActive (false);
			GetSprite<UIButton> ("visit").gameObject.SetActive (false);
		}

		GetSprite<SpriteText> ("level").Text ="等级: " + setUserInfo.level.ToString();
		GetSprite<SpriteText> ("name").Text ="名称: " + setUserInfo.name;
		friendID = setUserInfo.friend_id;
		GetSprite<CampItem> ("zhenying").SetCamp (setUserInfo.camp);
	}

	public void RecvFriendVisit(NetHaoYou.FriendVisit netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			GameObject.Destroy (gameObject);
		}
		else
		{
			
		}
	}

	/// <summary>
	/// The main panel's page fields and dataList are rewritten from the reply and redrawn before
	/// this popup destroys itself, so the panel shows the page returned after the deletion.
	/// </summary>
	public void RecvDelete(NetHaoYou.FriendDelete netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			((UIForHaoYou)uiParent.uiParent.uiParent).dataList.RemoveRange(0, ((UIForHaoYou)uiParent.uiParent.uiParent).dataList.Count);
			((UIForHaoYou)uiParent.uiParent.uiParent).curPageH = netAnalysis.pageNo;
			((UIForHaoYou)uiParent.uiParent.uiParent).totalPageH = netAnalysis.pageCount;
			for(int i = 0; i < netAnalysis.dataFriendList.Length; ++i)
			{
				((UIForHaoYou)uiParent.uiParent.uiParent).dataList.Add(netAnalysis.dataFriendList[i]);
			}
			((UIForHaoYou)uiParent.uiParent.uiParent).SetReDataList();
			GameObject.Destroy (gameObject);
		}
		else
		{

		}
	}

	public void RecvAddSend(NetHaoYou.FriendAddSend netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			GameObject.Destroy (gameObject);
		}
		else
		{
			
		}
	}

	public void OnVisit()
	{
	}

	/// <summary>
	/// Sends the main panel's current friend page so the delete reply can return that page.
	/// </summary>
	public void OnDelete()
	{
		((MainForMyCountry)gamelogic).SendMsg (new NetHaoYou.FriendDelete(this, ((UIForHaoYou)uiParent.uiParent.uiParent).curPageH));
	}
	
	public void OnAdd()
	{
		((MainForMyCountry)gamelogic).SendMsg (new NetHaoYou.FriendAddSend(this));
	}

	public void OnAddAll()
	{
	}

	public void OnSendMail()
	{
		// Loads the mail prefab declared in resources() under the name "msg" and hands it the
		// stored friendID.
		Load<UIHaoYouMail>("Resource", "msg");
		GetSprite<UIHaoYouMail> ("msg").Initialize ();
		GetSprite<UIHaoYouMail> ("msg").SetFriendId (friendID);
	}
}
