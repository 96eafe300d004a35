/*
 * One training card in the MinJuList grid. SetMinJuKa fills the time, food and recruit-count
 * labels for one of six tiers and marks the card as available or locked. Clicking xunlian sends a
 * House.AddNormal request built with this card. RecvAddNormal then applies a successful reply to
 * the shared GamePlayer state, refreshes the main UI labels and closes the UIForVillage above.
 */
using UnityEngine;
using House;

public class MinJuKa : CLUIGroup
{
	/// <summary>
	/// Each row is name, name, control type; the GetSprite calls in this class use these names, so
	/// a rename must change both.
	/// </summary>
	protected override string sprites()
	{
		return 
@"
		shijian,		shijian, 		Label;
		food,		  	food,			Label;
		xunlianshuliang,xunlianshuliang,	Label;
		tubiao,			tubiao,			Button;
		xunlian,		xunlian,		Button;
		state,			state,			Button;
		";
	}
	
	protected override string resources()
	{
		return string.Empty;
	}
	
	public override void Initialize()
	{
		base.Initialize();
		// The button calls its handler by method name, so renaming OnXunLian breaks the click
		// without a compile error.
		GetSprite<UIButton>( "xunlian" ).scriptWithMethodToInvoke = this;
		GetSprite<UIButton>( "xunlian" ).methodToInvoke = "OnXunLian";
	}

    /// <summary>
    /// Holds the tier number 1 to 6 from the last SetMinJuKa call; this is the tier, not the card's
    /// position in the list.
    /// </summary>
    public int minjuIndex;

    //设置这一个卡的信息
    public  void SetMinJuKa(Sys_House s_house, int index, bool state) {
        minjuIndex = index;
        // The index picks the tier fields: 1 uses food_5/pop_5, 2 food_30/pop_30, 3 food_1, 4
        // food_2, 5 food_4, 6 food_10; any other index sets no labels but still stores minjuIndex.
        // A true state hides the state button by scaling it to zero, and a false state disables
        // xunlian so the tier cannot be started.
        switch (index) {
            case 1:
                GetSprite<SpriteText>("shijian").Text = "时间：5分钟";
                GetSprite<SpriteText>("food").Text = "粮草：" + s_house.food_5.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "招募数量：" + s_house.pop_5.ToString(); 
                if (state) {
                    GetSprite<UIButton>("state").transform.localScale = Vector3.zero;
                } else {
                    GetSprite<UIButton>("xunlian").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                }
                break;
            case 2:
                GetSprite<SpriteText>("shijian").Text = "时间： 30分钟";
                GetSprite<SpriteText>("food").Text = "粮草：" + s_house.food_30.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "招募数量：" + s_house.pop_30.ToString();
                if (state) {
                    GetSprite<UIButton>("state").transform.localScale = Vector3.zero;
                } else {
                    GetSprite<UIButton>("xunlian").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                }
                break;
            case 3:
                GetSprite<SpriteText>("shijian").Text = "时间： 1小时";
                GetSprite<SpriteText>("food").Text = "粮草：" + s_house.food_1.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "招募数量：" + s_house.pop_1.ToString(); 
                if (state) {
                    GetSprite<UIButton>("state").transform.localScale = Vector3.zero;
                } else {
                    GetSprite<UIButton>("xunlian").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                }
                break;
            case 4:
                GetSprite<SpriteText>("shijian").Text = "时间： 2小时";
                GetSprite<SpriteText>("food").Text = "粮草：" + s_house.food_2.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "招募数量：" + s_house.pop_2.ToString();
                if (state) {
                    GetSprite<UIButton>("state").transform.localScale = Vector3.zero;
                } else {
                    GetSprite<UIButton>("xunlian").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                }
                break;
            case 5:
                GetSprite<SpriteText>("shijian").Text = "时间： 4小时";
                GetSprite<SpriteText>("food").Text = "粮草：" + s_house.food_4.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "招募数量：" + s_house.pop_4.ToString();
                if (state) {
                    GetSprite<UIButton>("state").transform.localScale = Vector3.zero;
                } else {
                    GetSprite<UIButton>("xunlian").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                }
                break;
            case 6:
                GetSprite<SpriteText>("shijian").Text = "时间： 10小时";
                GetSprite<SpriteText>("food").Text = "粮草：" + s_house.food_10.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "招募数量：" + s_house.pop_10.ToString();
                if (state) {
                    GetSprite<UIButton>("state").transform.localScale = Vector3.zero;
                } else {
                    GetSprite<UIButton>("xunlian").SetControlState(UIButton.CONTROL_STATE.DISABLED);
                }
                break;
        }
    }
		

    //recv netAnalysis message from server
    public void RecvAddNormal(House.AddNormal netAnalysis) {
        // Only flag 1 is applied, and any other reply keeps the panel open; on success the panel
        // is closed through four uiParent steps, so the card must sit exactly four levels below a
        // UIForVillage.
        if (netAnalysis.flag == 1) {
            // The food total is taken from the server reply rather than computed locally, and then
            // the main UI found by the UIMain tag is refreshed.
            GamePlayer.Instance.users.food_num = netAnalysis.curFood;
            UIMainForMyCountry uiMainForMyCountry = GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>();
            uiMainForMyCountry.SetLabel();
            // finish_time is an absolute time on the realtime-since-startup clock: addTime 300
            // received at 1000 seconds gives 1300.
            GamePlayer.Instance.house.finish_time = netAnalysis.addTime + Time.realtimeSinceStartup;
            // An idle house moves to DOING; any other status, including one already DOING, becomes
            // TRAINING.
            if (GamePlayer.Instance.house.status == (int)House.ConstructionStatus.CONSTRUCTION_NOT_DOING) {
                GamePlayer.Instance.house.status = (int)House.ConstructionStatus.CONSTRUCTION_DOING;
            } else {
                GamePlayer.Instance.house.status = (int)House.ConstructionStatus.CONSTRUCTION_TRAINING;
            }
            (uiParent.uiParent.uiParent.uiParent as UIForVillage).PClose();
        }
    }

    // Control the event 
    void OnXunLian() {
        // Only the request is sent here; food, timer and status change in RecvAddNormal on a flag
        // 1 reply.
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        (gamelogic as MainForMyCountry).SendMsg(new House.AddNormal(this));
    }
}
