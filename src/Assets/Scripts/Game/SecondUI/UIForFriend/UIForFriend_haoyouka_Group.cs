/*
 * Friend card: CreateFriend fills the name, level, head and camp icon from a friend entry, and
 * SetButton stores which kind of list the card belongs to. The card button opens
 * UIForFriend_tanchu_Group with the same entry and kind, and the kind decides which popup buttons
 * are shown. CreateFriend and SetButton must both run before the button is pressed.
 */
using UnityEngine;
using System.Collections;

public class UIForFriend_haoyouka_Group : CLUIGroup
{
    private const int m_nDargon = 0; private const int m_nTiger = 1;
    private int m_nKind;
    /// <summary>
    /// Friend entry kept for the popup and the head coroutine.
    /// </summary>
    private NetFriend.DataFriend m_NetAnalysis;
    public UIForFriend_haoyouka_Group()
    {
    }
    protected override string sprites()
    {
        return @"
		ItemForCmp,			Item,				Item;
		mingzi_Label,		mingzi_Label,		Label;
		dengji_Label,		dengji_Label,		Label;
		Button,				button,				Button;
		touxiang,			touxiang,			Button;
		"; } protected override string resources()
    {
        return @"
		UIForFriend_tanchu_Group			UIPrefabs/UIForFriend/UIForFriend_tanchu_Group,				Group;
		"; } public override void Initialize()
    {
        base.Initialize();
        InitItem();
        InitButton();
    }
    /// <summary>
    /// Hides both camp icons first, so a camp other than 0 or 1 leaves the card with no icon.
    /// </summary>
    private void InitItem()
    {
        GetSprite<CLUIItem>("ItemForCmp").SetParent(this);
        GetSprite<CLUIItem>("ItemForCmp").Initialize();
        GetSprite<CLUIItem>("ItemForCmp").HideAllSprite();
    }
    private void InitButton()
    {
        GetSprite<UIButton>("Button").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Button").methodToInvoke = "OnButton";
    }
    private void OnButton()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // SetInfo has to run before SetButton, because the popup's SetButton reads friend_id from
        // the entry that SetInfo stores.
        Load("UIForFriend_tanchu_Group");
        GetSprite<UIForFriend_tanchu_Group>("UIForFriend_tanchu_Group").Initialize();
        GetSprite<UIForFriend_tanchu_Group>("UIForFriend_tanchu_Group").SetInfo(m_NetAnalysis);
        GetSprite<UIForFriend_tanchu_Group>("UIForFriend_tanchu_Group").SetButton(m_nKind);
    }
    public void CreateFriend(NetFriend.DataFriend netAnalysis)
    {
        GUIUtils.SetNameLabel(GetSprite<CLUILabel>("mingzi_Label"), netAnalysis.name, 120);
        GetSprite<CLUILabel>("dengji_Label").Text = netAnalysis.level.ToString();
        m_NetAnalysis = netAnalysis;
        // StartCoroutine runs the body up to its first yield at once, so the head texture is set
        // before the camp switch runs.
        StartCoroutine(SetFriendHead());
        // Camp 0 shows the long sprite and camp 1 shows hu; any other value shows neither.
        switch (netAnalysis.camp)
        {
            case 0:
                GetSprite<CLUIItem>("ItemForCmp").ShowSprite("long", true);
                break;
            case 1:
                GetSprite<CLUIItem>("ItemForCmp").ShowSprite("hu", true);
                break;
        }
    }
    /// <summary>
    /// The list passes 1 for friend pages and 2 for moshengren results.
    /// </summary>
    public void SetButton(int nKind)
    {
        m_nKind = nKind;
    }
    private IEnumerator SetFriendHead()
    {
        GUIUtils.SetHeadTexture(GetSprite<UIButton>("touxiang").gameObject, m_NetAnalysis.head);
        yield return null;
    }
}
