/*
 * A daily-login reward popup. Initialize wires up the List child and the two buttons. CleateLabel
 * fills the list from a JinRu reply and shows the day count of its first entry. The claim button
 * sends a LingJiang message; Recv_NetLianXuDengLu_LingJiang takes that reply type, refreshes the
 * main UI labels and destroys the popup. The close button only destroys it.
 */
using UnityEngine;

public class LianXu_Group : CLUIGroup 
{
    public static int flag;
    /// <summary>
    /// Static, so one value is shared by every instance. List.CleateLabel overwrites it for each
    /// entry, so it ends up holding the days of the reply's last entry.
    /// </summary>
    public static int Tian;
	protected override string sprites()
	{
		// The first field of each semicolon-terminated entry is the name that GetSprite looks up
		// later.
		string aString =
		@"
		LingJiangHui,		LingJiangHui,		Button;
		guanbi,				guanbi,				Button;
		List,				List,				List;
		Label_shu,			Label_shu,			Label;
		";
		return aString;
	}

	protected override string resources()
	{
		return string.Empty;
	}

	public override void Initialize()
	{
		base.Initialize();
        InitList();
        InitButton();
	}

    private void InitButton()
    {
        // The click handler is named by a string, so renaming OnLingJiang or OnClose breaks the
        // link without any compile error.
        GetSprite<UIButton>("LingJiangHui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("LingJiangHui").methodToInvoke = "OnLingJiang";

        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnClose";
    }

    private void InitList()
    {
        GetSprite<CLUIList>("List").SetParent(this);
        GetSprite<CLUIList>("List").Initialize();

    }

    void OnLingJiang()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
		// The message is built with this panel, and Recv_NetLianXuDengLu_LingJiang below accepts
		// the matching LingJiang type.
		gamelogic.SendMsg(new NetLianXuDengLu.LingJiang(this));
    }

    void OnClose()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        Destroy(gameObject);
    }

    public void Recv_NetLianXuDengLu_LingJiang(NetLianXuDengLu.LingJiang netAnalysis)
    {
        // This needs an object tagged UIMain that carries UIMainForMyCountry. FindWithTag returns
        // null when there is none, and the call then throws before Destroy is reached.
        GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
        Destroy(gameObject);
    }

    public void CleateLabel(NetLianXuDengLu.JinRu netAnalysis)
    {
        GetSprite<List>("List").CleateLabel(netAnalysis);
        // This needs at least one entry. The label shows the first entry's days, while
        // LianXu_Group.Tian holds the last entry's.
        GetSprite<SpriteText>("Label_shu").Text = netAnalysis.list[0].days.ToString();
    }
}
