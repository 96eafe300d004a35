/*
 * Drives the village house panel, covering the population-training and building-upgrade controls
 * with their countdowns. Initialize turns GamePlayer.Instance.house.status into two local phase
 * fields, one for training and one for upgrading. SendMsg requests the current house status, and
 * RecvNetHouse_GetCurStatus stores the upgrade requirements into GamePlayer.Instance. Update then
 * redraws the button states and both countdowns on every call, and closes the village panel when
 * either timer runs out. The speed-up buttons open a UIForHouseMsg confirm dialog, and OnShengJi
 * sends the upgrade request.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;


public class NormalGroupForVil : CLUIGroup {
	#region Property
	/// <summary>
	/// Population amount from the last status reply, shown in the training countdown text.
	/// </summary>
	int getPop;
	/// <summary>
	/// Set once the server reports the maximum level; it is never cleared on this object.
	/// </summary>
	bool lvMax;
	int minjuStatusTrain;
	int minjuStatusLvup;
	#endregion
	#region Methods
	public NormalGroupForVil() {}
	protected override string sprites()
	{
		return @"
		dengjipanding,		dengjipanding,		Button;
		shengji,			shengji,			Button;
		jiaxushengji,		jiaxushengji,		Button;
		tongbipanding,		tongbipanding,		Button;
		xunlian,			xunlian,		    Button;
		xunlianjiasu,		xunlianjiasu,		Button;
		label_dengjinum,	label_dengjinum,	Label;
		label_tongbinum,	label_tongbinum,	Label;
		label_shengqitime,	label_shengqitime,	Label;
		label_zhuangtai,	label_zhuangtai,	Label;
		label_dengjixuqiu,	label_dengjixuqiu,	Label;
		label_tongbixuqiu,	label_tongbixuqiu,	Label;
		label_lvmax,		label_lvmax,		Label;
		";
	}

	protected override string resources()
	{
		return @"
		ItemResource,	UIPrefabs/UIForConfirm,	Group;
		";
	}

	public override void Initialize()
	{
		// Splits the combined house status into the two phase fields. StateFree gives no upgrade
		// and no training, StateLvUp gives upgrading only, and StateTrain gives training only. Any
		// other value is treated as both running. These fields must be set before Update first
		// runs, because Update reads them.
		if(GamePlayer.Instance.house.status == (int)HouseState.StateFree){
			minjuStatusLvup = (int)HouseLvUpState.StateLvUpFree;
			minjuStatusTrain = (int)HouseTrainState.StateFree;
		}else if(GamePlayer.Instance.house.status == (int)HouseState.StateLvUp){
			minjuStatusLvup = (int)HouseLvUpState.StateLvUping;
			minjuStatusTrain = (int)HouseTrainState.StateFree;
		}else if(GamePlayer.Instance.house.status == (int)HouseState.StateTrain){
			minjuStatusLvup = (int)HouseLvUpState.StateLvUpFree;
			minjuStatusTrain = (int)HouseTrainState.StateTrain;
		}else{
			minjuStatusLvup = (int)HouseLvUpState.StateLvUping;
			minjuStatusTrain = (int)HouseTrainState.StateTrain;
		}
		base.Initialize();
		InitButton();
	}
	#region Button
	void InitButton()
	{
		GetSprite<UIButton>("xunlian").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("xunlian").methodToInvoke = "OnXunLian";
		GetSprite<UIButton>("shengji").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("shengji").methodToInvoke = "OnShengJi";
		GetSprite<UIButton>("jiaxushengji").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("jiaxushengji").methodToInvoke = "OnJiaXuShengJi";
		GetSprite<UIButton>("xunlianjiasu").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("xunlianjiasu").methodToInvoke = "OnXunLianJiaSu";
	}
	#endregion

   /// <summary>
   /// The one-second margin keeps a timer counted as running slightly past its end time. With
   /// finish_time 1000, a call at realtime 1000.5 still swaps "xunlian" for "xunlianjiasu". The
   /// status request is sent after this local swap.
   /// </summary>
   public void SendMsg()
    {
		if (GamePlayer.Instance.house.finish_time + 1 > Time.realtimeSinceStartup){
		GetSprite<UIButton>("xunlian").transform.localScale = Vector3.zero;
		GetSprite<UIButton>("xunlianjiasu").transform.localScale = Vector3.one;
		}
		if (GamePlayer.Instance.house.cd_time + 1 > Time.realtimeSinceStartup){
		GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
		GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.one;
		}
        ((MainForMyCountry)gamelogic).SendMsg(new House.GetCurStatus(this));
    }

    /// <summary>
    /// The label colours compare the needs against the coin and level held before this reply's
    /// curCoin and curLevel are stored. SetHouseState then works from the stored values.
    /// </summary>
    public void RecvNetHouse_GetCurStatus(House.GetCurStatus netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            if (GamePlayer.Instance.government.level >= netAnalysis.needLevel)
            {
                GetSprite<CLUILabel>("label_dengjinum").NormalColor = CLUILabel.Enum_NormalColor.Green;
            }
            else
            {
                GetSprite<CLUILabel>("label_dengjinum").NormalColor = CLUILabel.Enum_NormalColor.Hong;
            }
            if (GamePlayer.Instance.users.coin_num >= netAnalysis.needCoin)
            {
                GetSprite<CLUILabel>("label_tongbinum").NormalColor = CLUILabel.Enum_NormalColor.Green;
            }
            else
            {
                GetSprite<CLUILabel>("label_tongbinum").NormalColor = CLUILabel.Enum_NormalColor.Hong;
            }
			GetSprite<SpriteText>("label_lvmax").transform.localScale = Vector3.zero;
            GamePlayer.Instance.house.needCoin = netAnalysis.needCoin;
            GamePlayer.Instance.house.needGovernmentLevel = netAnalysis.needLevel;
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            GamePlayer.Instance.government.level = netAnalysis.curLevel;
			getPop = netAnalysis.getPop;
            SetHouseState();
        }
        else if (netAnalysis.ismaxlevel == 1)
        {
			getPop = netAnalysis.getPop;
			lvMax = true;
            GetSprite<SpriteText>("label_lvmax").transform.localScale = Vector3.one;
            GetSprite<SpriteText>("label_lvmax").Text = "该建筑物已满级，不可升级!";
			// On max level the upgrade buttons are both hidden and disabled, and every requirement
			// label and indicator is hidden.
			GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
			GetSprite<UIButton>("jiaxushengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
            GetSprite<SpriteText>("label_dengjixuqiu").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("label_tongbixuqiu").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("tongbipanding").transform.localScale = Vector3.zero;
            GetSprite<UIButton>("dengjipanding").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("label_tongbinum").transform.localScale = Vector3.zero;
            GetSprite<SpriteText>("label_dengjinum").transform.localScale = Vector3.zero;
        }
    }

    /// <summary>
    /// Enables "shengji" only when both the coin and the government-level needs are met. Update
    /// calls this on every frame, so the states follow live coin and level changes.
    /// </summary>
    public void SetHouseState()
    {
        GetSprite<SpriteText>("label_dengjinum").Text = GamePlayer.Instance.house.needGovernmentLevel.ToString();
        GetSprite<SpriteText>("label_tongbinum").Text = GamePlayer.Instance.house.needCoin.ToString();
        GetSprite<UIButton>("dengjipanding").SetControlState(GamePlayer.Instance.government.level >= GamePlayer.Instance.house.needGovernmentLevel ? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);
        GetSprite<UIButton>("tongbipanding").SetControlState(GamePlayer.Instance.users.coin_num >= GamePlayer.Instance.house.needCoin ? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);
        if ((GamePlayer.Instance.users.coin_num >= GamePlayer.Instance.house.needCoin) && (GamePlayer.Instance.government.level >= GamePlayer.Instance.house.needGovernmentLevel))
        {
            GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
        else
        {
            GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
    }

    public void RecvNetHouse_RaiseLevel(House.RaiseLevel netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            // The returned upgrade duration becomes an absolute end time on the realtime clock,
            // which the countdowns in SendMsg and Update compare against.
            GamePlayer.Instance.house.cd_time = netAnalysis.needTime + Time.realtimeSinceStartup;
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
            ((UIForVillage)uiParent.uiParent).PClose();
        }
    }

	/// <summary>
	/// Update re-evaluates the upgrade buttons and both countdowns. The upgrade countdown is driven
	/// by the minjuStatusLvup field, not by house.status, so a house that starts upgrading while
	/// this panel is open has no countdown shown until the panel is rebuilt.
	/// </summary>
	void Update()
	{
		SetHouseState();
		if (GamePlayer.Instance.house.status == (int)HouseState.StateFree){
		GetSprite<UIButton>("xunlianjiasu").transform.localScale = Vector3.zero;
		GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.zero;
		}
		if (minjuStatusTrain == (int)HouseTrainState.StateTrain){
		if (GamePlayer.Instance.house.finish_time + 1 > Time.realtimeSinceStartup){
			GetSprite<SpriteText>("label_zhuangtai").Text = "正在招募" + getPop.ToString() + "人口" + "   " + FormatTime((int)(GamePlayer.Instance.house.finish_time - Time.realtimeSinceStartup));
		}else{
			// Moving the phase to StateFinish stops this branch from repeating the log message and
			// the close on later calls.
			minjuStatusTrain = (int)HouseTrainState.StateFinish;
			GMLog.CreatGMLog("可以收获您招募的人口了!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
			((UIForVillage)uiParent.uiParent).PClose();
		}
		}
		if (minjuStatusLvup == (int)HouseLvUpState.StateLvUping){
		if (GamePlayer.Instance.house.cd_time + 1 > Time.realtimeSinceStartup){
		GetSprite<SpriteText>("label_shengqitime").Text = "升级中" + FormatTime((int)(GamePlayer.Instance.house.cd_time - Time.realtimeSinceStartup));
		}else{
			// The upgrade phase likewise moves to StateLvUpFinish so the close runs only once.
			minjuStatusLvup = (int)HouseLvUpState.StateLvUpFinish;
			if(!lvMax){
				GetSprite<UIButton>("shengji").transform.localScale = Vector3.one;
			}
			GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
			((UIForVillage)uiParent.uiParent).PClose();
		}
		}
	}

	/// <summary>
	/// Formats whole seconds as hh:mm:ss with each part padded to two digits. For example, 3725
	/// gives 1 hour, 2 minutes and 5 seconds, written "01:02:05". Zero or a negative value returns
	/// "00:00:00", and hours are not capped, so 360000 gives "100:00:00".
	/// </summary>
	string FormatTime(int time)
	{
		if (time <= 0)
		{
			return "00:00:00";
		}

		var hour = time / (60 * 60);
		var hs = (hour >= 10) ? hour.ToString() : "0" + hour.ToString();

		var minute = time % (60 * 60) / 60;
		var ms = (minute >= 10) ? minute.ToString() : "0" + minute.ToString();

		var second = time % 60;
		var ss = (second >= 10) ? second.ToString() : "0" + second.ToString();

		return hs + ":" + ms + ":" + ss;
	}

	#region sohuld move on button
	void OnXunLian()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		// Training is started by the sibling "XunLian" group of the parent, which must be a
		// MinJuGroup.
		this.uiParent.GetSprite<MinJuGroup>("XunLian").SendXunLianMsg();
	}

    void OnXunLianJiaSu()
    {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // The confirm dialog's state is set before Initialize and SetUIForHouseMsg; true selects
        // the training speed-up path.
        Load<UIForHouseMsg>("ItemResource", "msg");
		GetSprite<UIForHouseMsg>("msg").setMsgState(true);
        GetSprite<UIForHouseMsg>("msg").Initialize();
        GetSprite<UIForHouseMsg>("msg").SetUIForHouseMsg();
    }

    void OnJiaXuShengJi()
    {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        Load<UIForHouseMsg>("ItemResource", "housemsg");
		// False selects the upgrade speed-up path of the same dialog type.
		GetSprite<UIForHouseMsg>("housemsg").setMsgState(false);
        GetSprite<UIForHouseMsg>("housemsg").Initialize();
        GetSprite<UIForHouseMsg>("housemsg").SetUIForHouseMsg();
    }

    void OnShengJi()
    {
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        ((MainForMyCountry)gamelogic).SendMsg(new House.RaiseLevel(this));
        if (GamePlayer.Instance.house.status == (int)HouseState.StateFree)
        {
            GamePlayer.Instance.house.status = (int)HouseState.StateLvUp;
        }
        else
        {
            GamePlayer.Instance.house.status = (int)HouseState.StateTrainLvUp;
        }
    }
	#endregion
	#endregion
}
