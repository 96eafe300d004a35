/*
 * Shows a found player's level, name and camp in the shared friend popup, hides the delete, add,
 * add-all and mail buttons, and destroys itself when a visit reply comes back with a flag of 1.
 */
using UnityEngine;

public class HaoYouFindVisit : UIHaoYouCommon
{
	public int friendID;

	public override void Initialize ()
	{
		base.Initialize ();
		GetSprite<UIButton> ("delete").gameObject.SetActive (false);
		GetSprite<UIButton> ("add").gameObject.SetActive (false);
		GetSprite<UIButton> ("addall").gameObject.SetActive (false);
		GetSprite<UIButton> ("mail").gameObject.SetActive (false);
		// The camp item is set up here so that SetFindVisit can later call SetCamp on it.
		GetSprite<CampItem> ("zhenying").Initialize ();
	}

	public void SetFindVisit(NetHaoYou.Data_FriendUser setUserInfo)
	{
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

	public void OnVisit()
	{
	}
}
