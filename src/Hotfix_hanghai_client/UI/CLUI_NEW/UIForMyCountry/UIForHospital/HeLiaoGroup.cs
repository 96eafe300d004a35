/*
 * Drives the hospital training picker: HeLiaoGroup asks the server which treatment durations are
 * offered, and HeLiaoKa renders one card per duration and sends the order for it. SendXunLianMsg
 * sends a YiGuan.GetAddKind request built with the group itself. RecvNetHospital_GetAddKind
 * handles that reply type: on success it shows the parent's "XunLian" sprite and hands the reply
 * to the HeLiaoList under "ScrollList". Each HeLiaoKa stores its duration slot in heliaoIndex. Its
 * button sends YiGuan.AddNormal, and RecvAddNormal copies the new coin, injured count and end time
 * into GamePlayer.Instance before closing the hospital panel.
 */
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json.Linq;

public class HeLiaoGroup : CLUIGroup {
	
	#region Methods
	public HeLiaoGroup() {}
	protected override string sprites()
	{
		return @"
		guanbi,			guanbi,		Button;
		ScrollList,		ScrollList,	List;
		";
	}

	protected override string resources()
	{
		return string.Empty;
	}

	/// <summary>
	/// The base class must initialise before the button and list wiring, because both look up
	/// sprites declared in sprites().
	/// </summary>
	public override void Initialize()
	{
		base.Initialize();
		InitButton();
		InitList();

	}

    #region
    void InitButton()
    {
        // The button calls the handler by its method name, so renaming OnGuanBi without updating
        // this string leaves the button doing nothing.
        GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
    }

    #endregion
	void InitList()
	{
		// The list gets this group as its parent before its own Initialize, so it is wired into
		// the hierarchy by the time it sets itself up.
		GetSprite<CLUIList>("ScrollList").SetParent(this);
		GetSprite<CLUIList>("ScrollList").Initialize();
	}

    public void SendXunLianMsg()
    {
        ((MainForMyCountry)gamelogic).SendMsg(new YiGuan.GetAddKind(this));
    }

    /// <summary>
    /// A reply whose flag is not 1 is ignored, and the list keeps whatever it showed before.
    /// </summary>
    public void RecvNetHospital_GetAddKind(YiGuan.GetAddKind netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
			((CLUIItem)uiParent).ShowSprite("XunLian", true);
            // The same "ScrollList" sprite is fetched as HeLiaoList here, so the object under that
            // name must actually be a HeLiaoList.
            GetSprite<HeLiaoList>("ScrollList").SetList(netAnalysis);
        }
    }

	/// <summary>
	/// Closing only switches the parent HospitalItem back to its "Normal" sprite; this group is
	/// neither destroyed nor cleared.
	/// </summary>
	void OnGuanBi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_call_off");
		((HospitalItem)uiParent).ShowSprite("Normal",true);
	}

	#endregion
}





public class HeLiaoKa : CLUIGroup {

    /// <summary>
    /// Holds the duration slot, 1 to 6, set by SetHeLiaoKa and kept with the card.
    /// </summary>
    public int heliaoIndex;
    public HeLiaoKa() { }
    protected override string sprites()
    {
        return @"
		shijian,		shijian, 		Label;
		coin,		  	coin,			Label;
		shangbing,		shangbing,		Label;
		xunlianshuliang,xunlianshuliang,Label;
		tubiao,			tubiao,			Button;
		xunlian,		xunlian,		Button;
		state,			state,			Button;
		coinstate,		coinstate,		Button;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
        GetSprite<UIButton>("xunlian").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("xunlian").methodToInvoke = "OnXunLian";
    }

    /// <summary>
    /// Fills the labels for one duration slot from the matching pair of s_hospital fields: 1 uses
    /// the _5 fields, 2 the _30 fields, 3 the _1 fields, 4 the _2 fields, 5 the _4 fields and 6 the
    /// _10 fields. Both the wounded label and the treatment-count label show the same crue value. A
    /// status button is revealed only when addKind is below twice the slot number. Within that
    /// range, an even addKind shows "coinstate" and an odd one shows "state". For example, slot 3
    /// with addKind 4 gives 4 &lt; 6 and an even value, so "coinstate" is scaled to one. With
    /// addKind 7 in that slot, neither button is touched. Any index outside 1 to 6 only stores
    /// heliaoIndex.
    /// </summary>
    public void SetHeLiaoKa(Sys_Hospital s_hospital, int index,int addKind)
    {
        heliaoIndex = index;
        switch (index)
        {
            case 1:
                GetSprite<SpriteText>("shijian").Text = "时间：" + "5分钟";
                GetSprite<SpriteText>("shangbing").Text = "伤兵：" + s_hospital.crue_5.ToString();
                GetSprite<SpriteText>("coin").Text = "铜钱：" + s_hospital.coin_5.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "治疗数量：" + s_hospital.crue_5.ToString();
                if (addKind < 2)
                {
                    if (addKind % 2 == 0)
                    {
                        GetSprite<UIButton>("coinstate").transform.localScale = Vector3.one;
                    }
                    else
                    {
                        GetSprite<UIButton>("state").transform.localScale = Vector3.one;
                    }
                }
                break;
            case 2:
                GetSprite<SpriteText>("shijian").Text = "时间：" + " 30分钟";
                GetSprite<SpriteText>("shangbing").Text = "伤兵：" + s_hospital.crue_30.ToString();
                GetSprite<SpriteText>("coin").Text = "铜钱：" + s_hospital.coin_30.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "治疗数量：" + s_hospital.crue_30.ToString();
                if (addKind < 4)
                {
                    if (addKind % 2 == 0)
                    {
                        GetSprite<UIButton>("coinstate").transform.localScale = Vector3.one;
                    }
                    else
                    {
                        GetSprite<UIButton>("state").transform.localScale = Vector3.one;
                    }
                }
                break;
            case 3:
                GetSprite<SpriteText>("shijian").Text = "时间：" + " 1小时";
                GetSprite<SpriteText>("shangbing").Text = "伤兵：" + s_hospital.crue_1.ToString();
                GetSprite<SpriteText>("coin").Text = "铜钱：" + s_hospital.coin_1.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "治疗数量：" + s_hospital.crue_1.ToString();
                if (addKind < 6)
                {
                    if (addKind % 2 == 0)
                    {
                        GetSprite<UIButton>("coinstate").transform.localScale = Vector3.one;
                    }
                    else
                    {
                        GetSprite<UIButton>("state").transform.localScale = Vector3.one;
                    }
                }
                break;
            case 4:
                GetSprite<SpriteText>("shijian").Text = "时间：" + " 2小时";
                GetSprite<SpriteText>("shangbing").Text = "伤兵：" + s_hospital.crue_2.ToString();
                GetSprite<SpriteText>("coin").Text = "铜钱：" + s_hospital.coin_2.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "治疗数量：" + s_hospital.crue_2.ToString();
                if (addKind < 8)
                {
                    if (addKind % 2 == 0)
                    {
                        GetSprite<UIButton>("coinstate").transform.localScale = Vector3.one;
                    }
                    else
                    {
                        GetSprite<UIButton>("state").transform.localScale = Vector3.one;
                    }
                }
                break;
            case 5:
                GetSprite<SpriteText>("shijian").Text = "时间：" + " 4小时";
                GetSprite<SpriteText>("shangbing").Text = "伤兵：" + s_hospital.crue_4.ToString();
                GetSprite<SpriteText>("coin").Text = "铜钱：" + s_hospital.coin_4.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "治疗数量：" + s_hospital.crue_4.ToString();
                if (addKind < 10)
                {
                    if (addKind % 2 == 0)
                    {
                        GetSprite<UIButton>("coinstate").transform.localScale = Vector3.one;
                    }
                    else
                    {
                        GetSprite<UIButton>("state").transform.localScale = Vector3.one;
                    }
                }
                break;
            case 6:
                GetSprite<SpriteText>("shijian").Text = "时间：" + " 10小时";
                GetSprite<SpriteText>("shangbing").Text = "伤兵：" + s_hospital.crue_10.ToString();
                GetSprite<SpriteText>("coin").Text = "铜钱：" + s_hospital.coin_10.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "治疗数量：" + s_hospital.crue_10.ToString();
                if (addKind < 12)
                {
                    if (addKind % 2 == 0)
                    {
                        GetSprite<UIButton>("coinstate").transform.localScale = Vector3.one;
                    }
                    else
                    {
                        GetSprite<UIButton>("state").transform.localScale = Vector3.one;
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// On success the server's coin and injured totals replace the local ones. The returned
    /// duration is turned into an end time on the Time.realtimeSinceStartup clock: addTime 300
    /// received at realtime 1000 stores 1300.
    /// </summary>
    public void RecvAddNormal(YiGuan.AddNormal netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            GamePlayer.Instance.hospital.finish_time = netAnalysis.addTime + Time.realtimeSinceStartup;
            GamePlayer.Instance.users.injured_num = netAnalysis.curInjured;
            // A free hospital becomes StateTrain; any other status becomes StateLvUpTrain, so a
            // training order placed during an upgrade marks both as running.
            if (GamePlayer.Instance.hospital.status == (int)HospitalState.StateFree)
            {
                GamePlayer.Instance.hospital.status = (int)HospitalState.StateTrain;
                
            }
            else
            {
                GamePlayer.Instance.hospital.status = (int)HospitalState.StateLvUpTrain;
            }
            // Refreshes the main HUD so it shows the new coin count before the panel closes.
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            ((UIForHospital)uiParent.uiParent.uiParent.uiParent).PClose();
        }
        else
        {
			// A failed order only shows a yellow log message; no local value is changed.
			GMLog.CreatGMLog("需求不足，无法进行操作!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
        }
    }

    void OnXunLian()
    {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        ((MainForMyCountry)gamelogic).SendMsg(new YiGuan.AddNormal(this));
    }

}
