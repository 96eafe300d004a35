/*
 * Composes a mail to one friend. SetInFo fills in the receiver and a default title, OnFaSong sends
 * the typed title and body with messageSend, and RevcNetFriend_messageSend closes the window on
 * success or logs the reason on failure. Initialize must come first, because it looks up the three
 * text fields that SetInFo and OnFaSong use.
 */
using UnityEngine;


public class UIForFriend_Email_Group : CLUIGroup
{
    private string strTitle;
    private string strContent;
    private string strName;
    /// <summary>
    /// Receiver id; it stays 0 until SetInFo is called, and it is the id OnFaSong sends.
    /// </summary>
    private int m_nFriendID;

    private UITextField TitleText;
    private UITextField ContentText;
    private UITextField ReceiverText;

    #region 下面是固定代码结构

    protected override string sprites()
    {
        return @"
		fasong,				fasong,					Button;
		fanhui,				fanhui,					Button;
		guanbi,				guanbi,					Button;
		
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();

        InitButton();

        // These child paths must exist under this object, otherwise the lookup throws before the
        // fields are set.
        TitleText = transform.Find("biaoti/biaoti_Text").GetComponent<UITextField>();
        ContentText = transform.Find("neirong/neirong_Text").GetComponent<UITextField>();
        ReceiverText = transform.Find("shoujianren/shoujianren_Text").GetComponent<UITextField>();
        strTitle = string.Empty;
        strContent = string.Empty;
        // Moves the window to the x and y of the object tagged UIParent while keeping its own z.
        transform.position = new Vector3(GameObject.FindWithTag("UIParent").transform.position.x, GameObject.FindWithTag("UIParent").transform.position.y, transform.position.z);
    }

    private void InitButton()
    {
        GetSprite<UIButton>("fasong").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("fasong").methodToInvoke = "OnFaSong";

        GetSprite<UIButton>("fanhui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("fanhui").methodToInvoke = "OnFanHui";

        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
    }

    private void OnFaSong()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        // Title and body are read from the fields at send time, so any edits made after SetInFo
        // are included.
        strTitle = TitleText.Text;
        strContent = ContentText.Text;
        gamelogic.SendMsg(new NetFriend.messageSend(this, m_nFriendID, strTitle, strContent));
    }

    private void OnFanHui()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Destroy(gameObject);
    }

    private void OnGuanBi()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Destroy(gameObject);
    }

    public void SetInFo(string strFriendName,int nFriendID)
    {
        strName = strFriendName;
        m_nFriendID = nFriendID;

        ReceiverText.Text = strName;
        TitleText.Text = "发送给" + strName + "的邮件";
    }

    public void RevcNetFriend_messageSend(NetFriend.messageSend netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GMLog.CreatGMLog("发送成功", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            // Closing reuses OnGuanBi, which also plays the click sound; on failure the window
            // stays open with its text intact.
            OnGuanBi();
        }
        else
        {
            GMLog.CreatGMLog("发送失败" + netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }
    #endregion
}
