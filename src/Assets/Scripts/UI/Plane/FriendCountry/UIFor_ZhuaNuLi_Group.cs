/*
 * One list row showing a player's name, level, side icon and head picture, filled from either a
 * prisoner record (Create) or an enemy record (CreateChouRen). Both fill methods store userId and
 * head, and head must be set before the head-picture coroutine starts. The row's button loads the
 * OtherCountry scene with a visit message for the stored userId.
 */
using UnityEngine;
using System.Collections;
public class UIFor_ZhuaNuLi_Group : CLUIGroup
{

	/// <summary>
	/// Set by either fill method and read when the row's button is pressed.
	/// </summary>
	public  int userId ;

    private string head;
    protected override string sprites()
    {
        return @"
		Button_ZhanLing,	Button_ZhanLing,	Button;
		Label1_MingZi,		Label1_MingZi,		Label;
		xiang,				xiang,      		Button;
		label_leave,		label_leave,		Label;
		hu_zhenying,		hu_zhenying,		Button;
		long_zhenying,		long_zhenying,		Button;
		";

    }


    protected override string resources()
    {
        return @"
		";
    }


    //创建list的组时，用到的初始化
    public override void Initialize()
    {
        base.Initialize();
        // Bound by method-name string, so the handler name must match OnButton_ZhanLing_Click.
        GetSprite<UIButton>("Button_ZhanLing").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Button_ZhanLing").methodToInvoke = "OnButton_ZhanLing_Click";

    }

	public void Create(NetLaoFang.PrisonerObject ProInfo)
	{
		head = ProInfo.headUrl;
        GUIUtils.SetNameLabel(GetSprite<SpriteText>("Label1_MingZi"), ProInfo.name, 120);
        // Camp 0 shows only long_zhenying and camp 1 only hu_zhenying; -1 and any other value
        // leave both icons as they were.
        switch (ProInfo.camp)
		{
		case -1:
			break;
		case 0:
			GetSprite<UIButton>("long_zhenying").transform.localScale = Vector3.one;
			GetSprite<UIButton>("hu_zhenying").transform.localScale = Vector3.zero;
			break;
		case 1:
			GetSprite<UIButton>("long_zhenying").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("hu_zhenying").transform.localScale = Vector3.one;
			break;
		}
		GetSprite<SpriteText>("label_leave").Text = ProInfo.level.ToString();

		userId = ProInfo.userId;
        // Relies on head having been assigned at the start of Create, since the coroutine applies
        // it right away.
        StartCoroutine(Yield_Head(GetSprite<UIButton>("xiang").gameObject));
	}
    IEnumerator Yield_Head(GameObject btn)
    {
        GUIUtils.SetHeadTexture(btn, head);
        yield return null;
    }

    public void CreateChouRen(NetLaoFang.EnemyObject ProInfo)
    {
        GUIUtils.SetNameLabel(GetSprite<SpriteText>("Label1_MingZi"), ProInfo.name, 120);
        
        switch (ProInfo.camp)
        {
            case -1:
                break;
            case 0:
                GetSprite<UIButton>("long_zhenying").transform.localScale = Vector3.one;
                GetSprite<UIButton>("hu_zhenying").transform.localScale = Vector3.zero;
                break;
            case 1:
                GetSprite<UIButton>("long_zhenying").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("hu_zhenying").transform.localScale = Vector3.one;
                break;
        }
        GetSprite<SpriteText>("label_leave").Text = ProInfo.level.ToString();
        userId = ProInfo.userId;
		// head is assigned here, just before the coroutine that reads it starts.
		head=ProInfo.headUrl;

        StartCoroutine(Yield_Head(GetSprite<UIButton>("xiang").gameObject));
    }


    void OnButton_ZhanLing_Click()
    {
		AudioManager_SoundEffect.Instance.OnPlay("Button_click");
		LoadingData loadingData = new LoadingData();
        // The row's stored userId goes into the visit message queued for the OtherCountry scene
        // load.
        loadingData.msgList.Add(new NetFriend.friendVisit(userId, 0));
        SencesContral.Instance.LoadSence("OtherCountry", loadingData);
    }
}
