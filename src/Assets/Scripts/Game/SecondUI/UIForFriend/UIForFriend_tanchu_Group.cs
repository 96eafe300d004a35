/*
 * Popup that shows one friend entry and offers visit, mail, delete, add, close and back actions.
 * The card calls Initialize, SetInfo and SetButton in that order; SetButton reads friend_id from
 * the entry that SetInfo stores. Network replies arrive in the RevcNetFriend_ handlers: a
 * successful delete destroys the popup and refreshes the UIForFriend three parents up, and a
 * successful add closes the popup. Buttons are shown or hidden by scaling them between zero and
 * one, so hidden buttons stay active.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIForFriend_tanchu_Group : CLUIGroup
{
    private const int m_nDargon = 0; private const int m_nTiger = 1; private const int m_nNone = -1;
    /// <summary>
    /// Friend entry set by SetInfo; every button handler reads it, so SetInfo must come first.
    /// </summary>
    private NetFriend.DataFriend m_NetAnalysis;
    public UIForFriend_tanchu_Group()
    {
    }
    protected override string sprites()
    {
        return @"
		fangwen,			fangwen,			Button;
		youjian,			youjian,			Button;
		shanchu,			shanchu,			Button;
		close,				close,				Button;
		fanhui,				fanhui,				Button;
		tianjiahaoyou,		tianjiahaoyou,		Button;
		touxiang,			touxiang,			Button;
		mingzi_Label,		mingzi_Label,		Label;
		name_Label,			name_Label,			Label;
		level_Label,		level_Label,		Label;
		cam_Label,			cam_Label,			Label;
		dengji_Label,		dengji_Label,		Label;
		Item,				Item,				Item;
		"; } protected override string resources()
    {
        return @"
		UIForFriend_Email,		UIPrefabs/UIForFriend/UIForFriend_Email,		Group;
		"; } public override void Initialize()
    {
        base.Initialize();
        InitButton();
        InitItem();
        // Centers the popup on the x and y of the object tagged UIParent and keeps its own z;
        // FindWithTag returns null if no object has that tag, and the line then throws.
        transform.position = new Vector3(GameObject.FindWithTag("UIParent").transform.position.x, GameObject.FindWithTag("UIParent").transform.position.y, transform.position.z);
    }
    private void InitButton()
    {
        GetSprite<UIButton>("fangwen").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("fangwen").methodToInvoke = "Onfangwen";
        GetSprite<UIButton>("youjian").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("youjian").methodToInvoke = "Onyoujian";
        GetSprite<UIButton>("shanchu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("shanchu").methodToInvoke = "Onshanchu";
        GetSprite<UIButton>("close").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("close").methodToInvoke = "Onclose";
        GetSprite<UIButton>("fanhui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("fanhui").methodToInvoke = "Onfanhui";
        GetSprite<UIButton>("tianjiahaoyou").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("tianjiahaoyou").methodToInvoke = "Ontianjiahaoyou";
    }
    private void InitItem()
    {
        GetSprite<CLUIItem>("Item").SetParent(this);
        GetSprite<CLUIItem>("Item").Initialize();
        GetSprite<CLUIItem>("Item").HideAllSprite();
    }
    private void Onfangwen()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // Unlike the other sends, this message gets no reference to the popup, and no reply
        // handler for it appears here.
        gamelogic.SendMsg(new NetFriend.friendVisit(m_NetAnalysis.friend_id, 0));
    }
    private void Onyoujian()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // Loads the mail group inside this popup and passes it the friend's name and id.
        Load("UIForFriend_Email");
        GetSprite<CLUIGroup>("UIForFriend_Email").Initialize();
        GetSprite<UIForFriend_Email_Group>("UIForFriend_Email").SetInFo(m_NetAnalysis.name, m_NetAnalysis.friend_id);
    }
    private void Onshanchu()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        gamelogic.SendMsg(new NetFriend.friend_Delete(this, m_NetAnalysis.friend_id));
    }
    /// <summary>
    /// Onclose and Onfanhui both destroy the popup.
    /// </summary>
    private void Onclose()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Object.Destroy(gameObject);
    }
    private void Onfanhui()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Object.Destroy(gameObject);
    }
    private void Ontianjiahaoyou()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        gamelogic.SendMsg(new NetFriend.friendAddSend(this, m_NetAnalysis.friend_id));
    }
    public void SetInfo(NetFriend.DataFriend netAnalysis)
    {
        m_NetAnalysis = netAnalysis;
        GUIUtils.SetNameLabel(GetSprite<CLUILabel>("mingzi_Label"), netAnalysis.name, 120);
        // The two name labels get widths of 120 and 250.
        GUIUtils.SetNameLabel(GetSprite<CLUILabel>("name_Label"), "姓名：" + netAnalysis.name, 250);
        GetSprite<CLUILabel>("level_Label").Text = "等级：" + netAnalysis.level.ToString();
        GetSprite<CLUILabel>("dengji_Label").Text = netAnalysis.level.ToString();
        StartCoroutine(SetFriendHead());
        // Camps 0 and 1 show an icon and a label, camp -1 shows only the label text, and any other
        // value leaves both unchanged.
        switch (netAnalysis.camp)
        {
            case 0:
                GetSprite<CLUIItem>("Item").ShowSprite("long", true);
                GetSprite<CLUILabel>("cam_Label").Text = "阵营： 龙";
                break;
            case 1:
                GetSprite<CLUIItem>("Item").ShowSprite("hu", true);
                GetSprite<CLUILabel>("cam_Label").Text = "阵营： 虎";
                break;
            case -1:
                GetSprite<CLUILabel>("cam_Label").Text = "阵营： 无";
                break;
        }
    }
    /// <summary>
    /// On flag 1 the popup calls Destroy and then still refreshes the ancestor; this works because
    /// Unity destroys the object only after the current frame's update. The cast assumes the parent
    /// three levels up is a UIForFriend. On failure the reason is appended to a fixed message.
    /// </summary>
    public void RevcNetFriend_friendDelete(NetFriend.friend_Delete netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            string infro = m_NetAnalysis.name + "已不再是你的好友了！";
            GMLog.CreatGMLog(infro, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            Object.Destroy(gameObject);
            ((UIForFriend)(uiParent.uiParent.uiParent)).OnShuaXin();
        }
        else
        {
            string infro = "删除失败" + netAnalysis.reason;
            GMLog.CreatGMLog(infro, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }
    /// <summary>
    /// For friend_id 8888 the mail, delete and add buttons are hidden and fanhui is shown, whatever
    /// nKind is. Otherwise kind 1 shows mail and delete, and kind 2 shows add and back. Any other
    /// kind keeps the prefab's scales.
    /// </summary>
    public void SetButton(int nKind)
    {
        if (m_NetAnalysis.friend_id == 8888)
        {
            GetSprite<UIButton>("youjian").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("shanchu").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("tianjiahaoyou").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("fanhui").transform.localScale = Vector3.one;
        }
        else
        {
            if (nKind == 1)
            {
                GetSprite<UIButton>("tianjiahaoyou").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("fanhui").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("youjian").transform.localScale = Vector3.one;
                GetSprite<UIButton>("shanchu").transform.localScale = Vector3.one;
            }
            else if (nKind == 2)
            {
                GetSprite<UIButton>("tianjiahaoyou").transform.localScale = Vector3.one;
                GetSprite<UIButton>("fanhui").transform.localScale = Vector3.one;
                GetSprite<UIButton>("youjian").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("shanchu").transform.localScale = Vector3.zero;
            }
        }
    }
    /// <summary>
    /// Flag 1 shows the Prompt and closes the popup; otherwise the reason is shown and the popup
    /// stays open.
    /// </summary>
    public void RevcNetFriend_friendAddSend(NetFriend.friendAddSend netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GMLog.CreatGMLog(netAnalysis.Prompt, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            Onclose();
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }
    private IEnumerator SetFriendHead()
    {
        GUIUtils.SetHeadTexture(GetSprite<UIButton>("touxiang").gameObject, m_NetAnalysis.head);
        yield return null;
    }
}
