/*
 * One incoming friend request row: CreateReq fills it from a request entry and remembers the
 * sender, and the two buttons send an accept or a decline for that sender. A reply with flag 1
 * refreshes the UIForFriend two parents up and updates its request count. CreateReq must run
 * before either button is pressed, so that m_nSenderID holds the sender.
 */
using UnityEngine;

public class UIForFriend_Qingqiu_Group : CLUIGroup
{
    /// <summary>
    /// Sender id from the last CreateReq call; it stays 0 until then.
    /// </summary>
    private int m_nSenderID;
    public UIForFriend_Qingqiu_Group()
    {
    }
    protected override string sprites()
    {
        return @"
		name_Label,				name_Label,				Label;
		tianjia_Label,			tianjia_Label,			Label;
		tongyi,					tongyi,					Button;
		jujue,					jujue,					Button;
		"; } protected override string resources()
    { return string.Empty; } public override void Initialize()
    {
        base.Initialize();
        InitButton();
    }
    /// <summary>
    /// Binds the buttons by method name, so renaming OnTongYi or OnJueJu breaks the binding without
    /// a compile error.
    /// </summary>
    private void InitButton()
    {
        GetSprite<UIButton>("tongyi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("tongyi").methodToInvoke = "OnTongYi";
        GetSprite<UIButton>("jujue").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("jujue").methodToInvoke = "OnJueJu";
    }
    private void OnTongYi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // The message carries this group, and its reply is handled by RevcNetFriend_friendReqOk
        // below.
        gamelogic.SendMsg(new NetFriend.friendReqOk(this, m_nSenderID));
    }
    private void OnJueJu()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        gamelogic.SendMsg(new NetFriend.friendReqCancel(this, m_nSenderID));
    }
    public void CreateReq(NetFriend.DataRequest netAnalysis)
    {
        GetSprite<CLUILabel>("name_Label").Text = netAnalysis.name;
        // SetNameLabel replaces the text set just above, using a width of 300.
        GUIUtils.SetNameLabel(GetSprite<CLUILabel>("name_Label"), netAnalysis.name, 300);
        GetSprite<CLUILabel>("tianjia_Label").Text = "请求加您为好友";
        float nameLabelPixelSieX = GetSprite<CLUILabel>("name_Label").PixelSize.x;
        // Places tianjia_Label 10 units to the right of the name label's bottom-right corner, so
        // it follows names of any length.
        GetSprite<CLUILabel>("tianjia_Label").transform.position = GetSprite<CLUILabel>("name_Label").transform.position + GetSprite<CLUILabel>("name_Label").BottomRight + new Vector3(10, 0, 0);
        m_nSenderID = netAnalysis.sender_id;
    }
    /// <summary>
    /// Flag 1 refreshes the grandparent UIForFriend and its request count; any other flag does
    /// nothing. The cast assumes the parent's parent is a UIForFriend.
    /// </summary>
    public void RevcNetFriend_friendReqOk(NetFriend.friendReqOk netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            ((UIForFriend)(uiParent.uiParent)).OnShuaXin();
            ((UIForFriend)(uiParent.uiParent)).SetReqNum();
        }
        else
        {
        }
    }
    /// <summary>
    /// Same handling as the accept reply, for the decline message.
    /// </summary>
    public void RevcNetFriend_friendReqCancel(NetFriend.friendReqCancel netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            ((UIForFriend)(uiParent.uiParent)).OnShuaXin();
            ((UIForFriend)(uiParent.uiParent)).SetReqNum();
        }
        else
        {
        }
    }
}
