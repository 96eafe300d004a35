/*
 * Shows a result window whose list is filled from one of two dig replies, free or paid, and which
 * removes itself when either button is pressed. Initialize must run before CreateWabao or
 * CreateYuanbaoWabao, because it prepares the list that those calls hand the reply to.
 */
using UnityEngine;

public class UIForWabao : CLUIGroup
{
    #region 下面是固定代码结构

    protected override string sprites()
    {
        return @"
		baowuList,		baowuList,		List;
		guanbi,			guanbi,			Button;
		lingqu,			lingqu,			Button;
		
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
        InitList();
    }

    private void InitButton()
    {
        // Handlers are given as method-name strings, so renaming Onguanbi or Onlingqu without
        // changing these strings leaves the buttons unwired.
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "Onguanbi";
        GetSprite<UIButton>("lingqu").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("lingqu").methodToInvoke = "Onlingqu";
    }
    private void InitList()
    {
        GetSprite<UIForWaBaoList>("baowuList").Initialize();
        GetSprite<UIForWaBaoList>("baowuList").SetParent(this);
    }
    public void CreateWabao(NetCangbaodong.free_dig_press netAnalysis)
    {
        GetSprite<UIForWaBaoList>("baowuList").CreateList(netAnalysis);
    }
    public void CreateYuanbaoWabao(NetCangbaodong.dlgbygold_ok netAnaysis)
    {
        GetSprite<UIForWaBaoList>("baowuList").CreateYuanbaoWabaoList(netAnaysis);
    }
    void Onguanbi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Destroy(gameObject);
    }
    void Onlingqu()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Destroy(gameObject);

    }
    #endregion
}
