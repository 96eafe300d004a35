/*
 * Looks up a player by typed text and shows the result. Initialize wires searchBtn to OnSearch and
 * finds the searchStr text field, so it must run before any search. OnSearch copies the field's
 * text into searchKey and sends a FriendFindView request built from this group through the game
 * logic.
 */
using UnityEngine;

public class HaoYouSearch : CLUIGroup {

	public string searchKey;
	private UITextField textField;

	protected override string sprites ()
	{
		return @"
		searchBtn,	    searchBtn,	    Button;
		noticeStr,		noticeStr,		Label;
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
		InitButton ();
		this.searchKey = string.Empty;
	}

	private void InitButton()
	{
		this.GetSprite<UIButton> ("searchBtn").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton> ("searchBtn").methodToInvoke = "OnSearch";
		this.textField = this.transform.Find ("searchStr").GetComponent<UITextField>();
	}

	public void RecvFriendFindView(NetHaoYou.FriendFindView netAnalysis)
	{
		// A flag other than 1 shows nothing. On 1, the panel loads under the name msg and is
		// filled with the found user.
		if (netAnalysis.flag == 1) 
		{
			this.Load<HaoYouFindVisit>("Resource","msg");
			this.GetSprite<HaoYouFindVisit>("msg").Initialize();
			this.GetSprite<HaoYouFindVisit>("msg").SetFindVisit(netAnalysis.user);
		}
	}

	void OnSearch()
	{
		this.searchKey = this.textField.Text;
		((MainForMyCountry)(this.gamelogic)).SendMsg (new NetHaoYou.FriendFindView (this));
	}
}
