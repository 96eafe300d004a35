/*
 * A list card for one general in the training ground. SetWuJiangKa fills the portrait, level,
 * name, quality frame and faction, and SetTringInfo records the training state with an absolute
 * finish time. Update watches that time and, once it passes, swaps the in-training marker for the
 * completed one and asks the parent list to update its camera. Clicking the card reports it to the
 * grandparent XunLianGroupForJiaoChang as the selected general.
 */
using UnityEngine;

public class WuJiangKaForJiaoChang : CLUIGroup
{
    public NetGround.TringInfo tringInfo;
	public WuJiangKaForJiaoChang(){}
	protected override string sprites  (){
		return @"
		head,				head,				Button;
		dengji,				Label/dengji,		Label;
		xingming,			Label/xingming,		Label;
		WuJiangKaItem,		WuJiangKaItem,		Item;
		zhenying,			zhenying,			Item;
		Di,					Di,					Button;
		Btn_Xunlianzhong,	Btn_Xunlianzhong,	Button;
		Btn_Yiwancheng,		Btn_Yiwancheng,		Button;
		";
	}
	
	protected override string resources() { return string.Empty; } 
	
	public override void Initialize() {
		base.Initialize ();

        // A fresh TringInfo gives Update something to read before SetTringInfo runs; SetWuJiangKa
        // writes the general's id into it.
        tringInfo = new NetGround.TringInfo();

        GetSprite<UIButton>("Di").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("Di").methodToInvoke = "OnWuJiangKa";

        GetSprite<CLUIItem>("WuJiangKaItem").Initialize();
        GetSprite<CLUIItem>("zhenying").Initialize();

	}
	#region 赋值
    public void SetWuJiangKa(NetGround.GeneralInfo i_general) {
        tringInfo.id = i_general.id;
        GUIUtils.SetButtonTexture(GetSprite<UIButton>("head"), i_general.head);
        GetSprite<SpriteText>("dengji").Text = i_general.level.ToString();
        GetSprite<SpriteText>("xingming").Text = i_general.name;

        GetSprite<WuJiangKaItem>("WuJiangKaItem").ShowSprite(i_general.quality.ToString(), true);
        // countryId 0 to 3 each pick a faction sprite; any other value leaves zhenying as it was.
        switch (i_general.countryId){
            case 0:
                GetSprite<CLUIItem>("zhenying").ShowSprite("qun",true);
                break;

            case 1:
                GetSprite<CLUIItem>("zhenying").ShowSprite("wei", true);
                break;

            case 2:
                GetSprite<CLUIItem>("zhenying").ShowSprite("shu", true);
                break;

            case 3:
                GetSprite<CLUIItem>("zhenying").ShowSprite("wu", true);
                break;

        }

        GetSprite<UIButton>("Btn_Xunlianzhong").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("Btn_Yiwancheng").transform.localScale = Vector3.zero;

	}
    public void SetTringInfo(NetGround.TringInfo info)
    {
        tringInfo = info;
        // The received cd_time becomes a deadline on the realtimeSinceStartup clock and is
        // truncated to int, so 60 at realtime 100.7 becomes 160.
        tringInfo.cd_time = (int)(tringInfo.cd_time + Time.realtimeSinceStartup);
        if (tringInfo.stauts == 0)
        {
            GetSprite<UIButton>("Btn_Xunlianzhong").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("Btn_Yiwancheng").transform.localScale = Vector3.zero;
        }
        else
        {
            GetSprite<UIButton>("Btn_Xunlianzhong").transform.localScale = Vector3.one;
            GetSprite<UIButton>("Btn_Yiwancheng").transform.localScale = Vector3.zero;
        }
    }
	#endregion

	#region 响应列表点击事件
	private void OnWuJiangKa(){
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        ((XunLianGroupForJiaoChang)uiParent.uiParent).SetXuanZhongWuJiang(this);
    }
    #endregion

    #region 判断是否可领取
    void Update()
    {
        // Checked every frame. With cd_time 160 the swap happens once realtime passes 161, and the
        // scale check stops it from repeating, so UpdateCamera on the parent list runs once per
        // completion.
        if (tringInfo.stauts != 0 && tringInfo.cd_time + 1f < Time.realtimeSinceStartup)
        {
            if (GetSprite<UIButton>("Btn_Yiwancheng").transform.localScale != Vector3.one)
            {
                GetSprite<UIButton>("Btn_Xunlianzhong").transform.localScale = Vector3.zero;
                GetSprite<UIButton>("Btn_Yiwancheng").transform.localScale = Vector3.one;
                ((ListForJiaoChang)uiParent).UpdateCamera();
            }
        }
    }
    #endregion
}
