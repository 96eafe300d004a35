/*
 * One friend card in a list. SetHaoYou fills in the camp, name and level and keeps the whole user
 * record plus a type. Tapping the card's virtual button opens a UIHaoYouMsg popup from the prefab
 * path declared in resources() and passes that record and type on.
 */
using UnityEngine;

public class UIHaoYouKa : CLUIGroup 
{
	public int friend_id;
	/// <summary>
	/// Passed unchanged to SetUIHaoYouMsg, where 0 selects the friend layout and any other value
	/// selects the add layout.
	/// </summary>
	public int type_msg;
	protected override string sprites ()
	{
		return @"
		touxiang,	    touxiang,	    Button;
		number,			number,			Label;
		name,			name,			Label;
		zhenying,		zhenying,		Item;
		virtualBtn,		virtualBtn,		Button;
		";
	}

	protected override string resources ()
	{
		return @"
		Resource,	UIPrefabs/UIForHaoYou/UIHaoYouMsg,	Group;
		";
	}

	public override void Initialize ()
	{
		base.Initialize ();
		GetSprite<CampItem> ("zhenying").Initialize ();
		InitButton ();
	}

	private void InitButton()
	{
		GetSprite<UIButton> ("virtualBtn").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("virtualBtn").methodToInvoke = "OnTouXiang";
	}

	private NetHaoYou.Data_FriendUser m_user;


	public void SetHaoYou(NetHaoYou.Data_FriendUser setHaoYou, int type)
	{
		GetSprite<CampItem> ("zhenying").SetCamp(setHaoYou.camp);
		GetSprite<SpriteText> ("name").Text =  setHaoYou.name;
		GetSprite<SpriteText> ("number").Text =  setHaoYou.level.ToString();
		friend_id = setHaoYou.friend_id;
		m_user = setHaoYou;
		type_msg = type;
	}

	void OnTouXiang()
	{
		// Loads through the "Resource" entry declared in resources(), then fetches the result
		// under the name "msg".
		Load<UIHaoYouMsg>("Resource", "msg");
		GetSprite<UIHaoYouMsg> ("msg").Initialize ();
		GetSprite<UIHaoYouMsg> ("msg").SetUIHaoYouMsg (m_user, type_msg);
	}
}
