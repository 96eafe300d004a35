/*
 * One planting card in the ZhongShiList grid. SetZhongShiKa fills the time, coin cost and planting
 * amount for one of six tiers from a Sys_Farm record. Clicking xunlian sends Farm.AddNormal. A
 * successful reply updates the player's coins and the farm timer and status, refreshes the main UI
 * and closes the UIForFarm four parents up.
 */
using UnityEngine;
using House;

public class ZhongShiKa : CLUIGroup {

    /// <summary>
    /// Holds the tier number 1 to 6 set by SetZhongShiKa; this is the tier, not the card's list
    /// position.
    /// </summary>
    public int zhongshiIndex;
    protected override string sprites()
    {
        return
            @"
		shijian,		shijian, 		Label;
		tongbi,		  	tongbi,			Label;
		xunlianshuliang,xunlianshuliang,	Label;
		tubiao,			tubiao,			Button;
		xunlian,		xunlian,		Button;
		state,			state,			Button;
		";
    }

    protected override string resources() {
        return string.Empty;
    }

    public override void Initialize() 
    {
        base.Initialize();
        // The button is bound by method name, so renaming OnXunLian breaks the click without a
        // compile error.
        GetSprite<UIButton>("xunlian").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("xunlian").methodToInvoke = "OnXunLian";
    }

    public void SetZhongShiKa(Sys_Farm s_farm, int index, bool state) {
        zhongshiIndex = index;
        // The tier fields are 1 coin_5/food_5, 2 coin_30/food_30, 3 coin_1, 4 coin_2, 5 coin_4, 6
        // coin_10; other indexes set no labels. Only a true state changes a control, hiding the
        // state button by zero scale; a false state leaves every button as the prefab has it.
        switch (index) {
            case 1:
                GetSprite<SpriteText>("shijian").Text = "时间：5分钟";
                GetSprite<SpriteText>("tongbi").Text = "铜币：" + s_farm.coin_5.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "种植数量：" + s_farm.food_5.ToString();
                if (state) {
                    GetSprite<UIButton>("state").transform.localScale = Vector3.zero;
                }
                break;
            case 2:
                GetSprite<SpriteText>("shijian").Text = "时间： 30分钟";
                GetSprite<SpriteText>("tongbi").Text = "铜币：" + s_farm.coin_30.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "种植数量：" + s_farm.food_30.ToString();
                if (state) {
                    GetSprite<UIButton>("state").transform.localScale = Vector3.zero;
                }
                break;
            case 3:
                GetSprite<SpriteText>("shijian").Text = "时间： 1小时";
                GetSprite<SpriteText>("tongbi").Text = "铜币：" + s_farm.coin_1.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "种植数量：" + s_farm.food_1.ToString();
                if (state) {
                    GetSprite<UIButton>("state").transform.localScale = Vector3.zero;
                }
                break;
            case 4:
                GetSprite<SpriteText>("shijian").Text = "时间： 2小时";
                GetSprite<SpriteText>("tongbi").Text = "铜币：" + s_farm.coin_2.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "种植数量：" + s_farm.food_2.ToString();
                if (state) {
                    GetSprite<UIButton>("state").transform.localScale = Vector3.zero;
                }
                break;
            case 5:
                GetSprite<SpriteText>("shijian").Text = "时间： 4小时";
                GetSprite<SpriteText>("tongbi").Text = "铜币：" + s_farm.coin_4.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "种植数量：" + s_farm.food_4.ToString();
                if (state) {
                    GetSprite<UIButton>("state").transform.localScale = Vector3.zero;
                }
                break;
            case 6:
                GetSprite<SpriteText>("shijian").Text = "时间： 10小时";
                GetSprite<SpriteText>("tongbi").Text = "铜币：" + s_farm.coin_10.ToString();
                GetSprite<SpriteText>("xunlianshuliang").Text = "种植数量：" + s_farm.food_10.ToString();
                if (state) {
                    GetSprite<UIButton>("state").transform.localScale = Vector3.zero;
                }
                break;
        }
    }

    //recv netAnalysis message from server
    public void RecvAddNormal(Farm.AddNormal netAnalysis) {
        // Only flag 1 is applied; the card must sit exactly four uiParent levels below a UIForFarm
        // for the closing step.
        if (netAnalysis.flag == 1) {
            // The coin total comes straight from the server reply.
            GamePlayer.Instance.users.coin_num   = netAnalysis.curCoin;
            // This is an absolute time on the realtime-since-startup clock: addTime 1800 at 500
            // seconds gives 2300.
            GamePlayer.Instance.farm.finish_time = netAnalysis.addTime + Time.realtimeSinceStartup;
            // An idle farm becomes DOING; every other status becomes TRAINING.
            if (GamePlayer.Instance.farm.status == (int)Farm.ConstructionStatus.CONSTRUCTION_NOT_DOING) {
                GamePlayer.Instance.farm.status = (int)Farm.ConstructionStatus.CONSTRUCTION_DOING;
            } else {
                GamePlayer.Instance.farm.status = (int)Farm.ConstructionStatus.CONSTRUCTION_TRAINING;
            }
            // The main UI is looked up by its UIMain tag on each reply, after the status change.
            UIMainForMyCountry uiMainForMyCountry = GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>();
            uiMainForMyCountry.SetLabel();
            (uiParent.uiParent.uiParent.uiParent as UIForFarm).PClose();
        }
    }

    // Control the event 
    void OnXunLian() {
        // Only the request is sent here; coins, timer and status change in RecvAddNormal on a flag
        // 1 reply.
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        (gamelogic as MainForMyCountry).SendMsg(new Farm.AddNormal(this));
    }
}
