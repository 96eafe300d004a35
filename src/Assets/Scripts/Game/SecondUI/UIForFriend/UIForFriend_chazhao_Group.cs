/*
 * Search panel placed inside the friend list: the chazhao button reads the text field and sends a
 * find request, and the reply's prompt or reason is shown as a yellow log message. Initialize must
 * run before the button is used, because it looks up the text field.
 */
using UnityEngine;

public class UIForFriend_chazhao_Group : CLUIGroup
{
    private string strSeaKey;
    private UITextField TextField;
    public UIForFriend_chazhao_Group()
    {
    }
    protected override string sprites()
    {
        return @"
		chazhao,		chazhao,			Button;
		"; } protected override string resources()
    { return string.Empty; } public override void Initialize()
    {
        base.Initialize();
        InitButton();
        strSeaKey = string.Empty;
        // Requires a child at the path shurukuang/searchStr that carries a UITextField; otherwise
        // TextField is null and OnChaZhao fails.
        TextField = transform.Find("shurukuang/searchStr").GetComponent<UITextField>();
    }
    private void InitButton()
    {
        GetSprite<UIButton>("chazhao").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("chazhao").methodToInvoke = "OnChaZhao";
    }
    private void OnChaZhao()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        strSeaKey = TextField.Text;
        gamelogic.SendMsg(new NetFriend.friendFindView(this, strSeaKey));
    }
    /// <summary>
    /// Flag 1 shows the prompt and flag 0 shows the reason; any other flag shows nothing.
    /// </summary>
    public void RevcNetFriend_friendFindView(NetFriend.friendFindView netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            string Info = netAnalysis.prompt;
            GMLog.CreatGMLog(Info, CLUILabel.Enum_NormalColor.Huang, 0.2f); } else if (netAnalysis.flag == 0)
            {
                string Ds = netAnalysis.reason;
                GMLog.CreatGMLog(Ds, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
    }
    /// <summary>
    /// Called by the list's RemoveChaZhao.
    /// </summary>
    public void DestroyMySelf()
    {
        Object.Destroy(gameObject);
    }
}
