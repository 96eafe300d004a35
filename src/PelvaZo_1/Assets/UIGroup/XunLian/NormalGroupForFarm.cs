/*
 * Main farm status group, offering upgrade, upgrade speed-up, plant and planting speed-up buttons.
 * Initialize turns GamePlayer.Instance.farm.status into two countdown flags. SendMsg, called by
 * FarmItemForFarm after Initialize, swaps buttons for running timers and requests the current
 * status. The reply stores the requirements in GamePlayer. Update runs every frame: it reapplies
 * those requirements to the buttons and counts down finish_time and cd_time, closing the whole
 * UIForFarm when a countdown ends. The speed-up buttons open UIForFarmMsg dialogs.
 */
using UnityEngine;

public class NormalGroupForFarm :CLUIGroup
{
	/// <summary>
	/// Food amount from the last status reply, shown in the planting countdown text.
	/// </summary>
	private int getFood;
	/// <summary>
	/// Set when the status reply reports reason 5 (max level), and keeps Update from showing the
	/// upgrade button again.
	/// </summary>
	private bool lvMax;
	/// <summary>
	/// 0 means no upgrade is counting down, 1 means counting down, and 2 means the countdown ended
	/// and the panel was closed.
	/// </summary>
	private int farmStatusLvup;
	/// <summary>
	/// Same states as farmStatusLvup, but for the planting countdown.
	/// </summary>
	private int farmStatusTrain;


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
		// Status acts as a pair of flags: 1 means upgrading, 2 means planting, and any other
		// nonzero value (such as 3) means both. For example, status 3 sets both flags to 1.
		if(GamePlayer.Instance.farm.status == 0)
		{
			farmStatusLvup = 0;
			farmStatusTrain = 0;
		}
		else if(GamePlayer.Instance.farm.status == 1)
		{
			farmStatusLvup = 1;
			farmStatusTrain = 0;
		}
		else if(GamePlayer.Instance.farm.status == 2)
		{
			farmStatusLvup = 0;
			farmStatusTrain = 1;
		}
		else
		{
			farmStatusLvup = 1;
			farmStatusTrain = 1;
		}

		base.Initialize();
		
		InitButton();
	}
	
	private void InitButton()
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

	public void SendMsg()
	{
		// Timers are absolute Time.realtimeSinceStartup values, and the +1 keeps a timer counted
		// as running for one extra second. For example, with finish_time 100.4 at time 101.0,
		// 101.4 > 101 still counts as running. A hidden button has scale zero.
		if(GamePlayer.Instance.farm.finish_time + 1 > Time.realtimeSinceStartup)
		{
			GetSprite<UIButton>("xunlian").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("xunlianjiasu").transform.localScale = Vector3.one;
		}
		if(GamePlayer.Instance.farm.cd_time + 1 > Time.realtimeSinceStartup)
		{
			GetSprite<UIButton>("shengji").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.one;
		}

		((MainForMyCountry)gamelogic).SendMsg(new Farm.GetCurStatus(this));
	}

	public void RecvNetFarm_GetCurStatus(Farm.GetCurStatus netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{
			// These colours compare against the level and coin held before this reply's curLevel
			// and curCoin are stored below.
			if(GamePlayer.Instance.government.level >= netAnalysis.needLevel)
			{
				GetSprite<CLUILabel>("label_dengjinum").NormalColor = CLUILabel.Enum_NormalColor.Green;
			}
			else
			{
				GetSprite<CLUILabel>("label_dengjinum").NormalColor = CLUILabel.Enum_NormalColor.Hong;
			}

			if(GamePlayer.Instance.users.coin_num >= netAnalysis.needCoin)
			{
				GetSprite<CLUILabel>("label_tongbinum").NormalColor = CLUILabel.Enum_NormalColor.Green;
			}
			else
			{
				GetSprite<CLUILabel>("label_tongbinum").NormalColor = CLUILabel.Enum_NormalColor.Hong;
			}

			// These values are stored on GamePlayer because SetFarmState reads them on every
			// Update.
			GamePlayer.Instance.farm.needCoin = netAnalysis.needCoin;
			GamePlayer.Instance.farm.needGovernmentLevel = netAnalysis.needLevel;
			GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
			GamePlayer.Instance.government.level = netAnalysis.curLevel;

			getFood = netAnalysis.getFood;


			SetFarmState();
		}
		else
		{
			// Reason 5 is the max-level case, which shows the max-level text and hides every
			// upgrade button, requirement label and check icon. Any other failure only hides the
			// max-level label.
			if(netAnalysis.reason == 5)
			{
				getFood = netAnalysis.getFood;

				lvMax = true;

				GetSprite<SpriteText>("label_lvmax").transform.localScale = Vector3.one;
				GetSprite<SpriteText>("label_lvmax").Text = "该建筑物已满级，不可升级!";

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
			else
			{
				GetSprite<SpriteText>("label_lvmax").transform.localScale = Vector3.zero;
			}
		}
	}

	/// <summary>
	/// Writes the required level and coin, then sets each check icon and the upgrade button from
	/// GamePlayer. For example, needCoin 500 with coin 600, and needGovernmentLevel 5 with level 3:
	/// the coin check is NORMAL, the level check is DISABLED, and shengji is DISABLED because both
	/// must be met. Because Update calls this every frame, the states follow GamePlayer changes
	/// right away.
	/// </summary>
	public void SetFarmState()
	{
		GetSprite<SpriteText>("label_dengjinum").Text = GamePlayer.Instance.farm.needGovernmentLevel.ToString();
		GetSprite<SpriteText>("label_tongbinum").Text = GamePlayer.Instance.farm.needCoin.ToString();

		GetSprite<UIButton>("dengjipanding").SetControlState(GamePlayer.Instance.government.level >= GamePlayer.Instance.farm.needGovernmentLevel ? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);
		GetSprite<UIButton>("tongbipanding").SetControlState(GamePlayer.Instance.users.coin_num >= GamePlayer.Instance.farm.needCoin ? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);

		if(GamePlayer.Instance.users.coin_num >= GamePlayer.Instance.farm.needCoin && GamePlayer.Instance.government.level >= GamePlayer.Instance.farm.needGovernmentLevel)
		{
			GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
		else
		{
			GetSprite<UIButton>("shengji").SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
	}

	/// <summary>
	/// On success, cd_time becomes an absolute end time, the main UI labels refresh, and the
	/// UIForFarm two parents up (through FarmItemForFarm) is closed. Any other flag changes
	/// nothing.
	/// </summary>
	public void RecvNetFarm_RaiseLevel(Farm.RaiseLevel netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{
			GamePlayer.Instance.farm.cd_time = netAnalysis.needTime + Time.realtimeSinceStartup;
			GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
			
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			
			((UIForFarm)uiParent.uiParent).PClose();
			
		}
	}


	/// <summary>
	/// On each frame, the button states are refreshed and the two countdowns advance. Status 0
	/// hides both speed-up buttons.
	/// </summary>
	void Update()
	{
		SetFarmState();

		if(GamePlayer.Instance.farm.status == 0)
		{
			GetSprite<UIButton>("xunlianjiasu").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("jiaxushengji").transform.localScale = Vector3.zero;
		}

		if(farmStatusTrain == 1)
		{
			// While planting runs, the label shows getFood and the remaining time.
			if(GamePlayer.Instance.farm.finish_time + 1 > Time.realtimeSinceStartup)
			{
				GetSprite<SpriteText>("label_zhuangtai").Text = "正在种植" + getFood + "粮食   " + FormatTime((int)(GamePlayer.Instance.farm.finish_time - Time.realtimeSinceStartup));

				GetSprite<UIButton>("xunlianjiasu").transform.localScale = Vector3.one;
			}
			else
			{
				// Moving to 2 makes this branch run only once: it logs the harvest notice and
				// closes the panel.
				farmStatusTrain = 2;
				
				GMLog.CreatGMLog("可以收获您种植的粮食了!", CLUILabel.Enum_NormalColor.Huang, 0.2f);

				((UIForFarm)uiParent.uiParent).PClose();
			}
		}

		// The upgrade countdown works the same way. When it ends, the upgrade button comes back
		// unless lvMax was set, and the panel is closed.
		if(farmStatusLvup == 1)
		{
			if(GamePlayer.Instance.farm.cd_time + 1 > Time.realtimeSinceStartup)
			{
				GetSprite<SpriteText>("label_shengqitime").Text = "升级中" + FormatTime((int)(GamePlayer.Instance.farm.cd_time - Time.realtimeSinceStartup));
			}
			else
			{
				farmStatusLvup = 2;

				if(!lvMax)
				{
					GetSprite<UIButton>("shengji").transform.localScale = Vector3.one;
				}

				((UIForFarm)uiParent.uiParent).PClose();
			}
		}
	}

	/// <summary>
	/// Formats seconds as zero-padded hh:mm:ss. For example, 3725 gives 3725/3600 = 1, then
	/// 3725%3600 = 125 and 125/60 = 2, then 3725%60 = 5, so "01:02:05". Hours above 99 print more
	/// digits, so 360000 gives "100:00:00".
	/// </summary>
	private string FormatTime(int time)
	{
		if(time <= 0)
		{
			return "00:00:00";
		}

		return (time / 3600 >= 10 ? (time / 3600).ToString() : "0" + (time / 3600).ToString()) + ":" + 
			(time % 3600 / 60 >= 10 ? (time % 3600 / 60).ToString() : "0" + (time % 3600 / 60).ToString()) + ":" + 
				(time % 60 >= 10 ? (time % 60).ToString() : "0" + (time % 60).ToString());
	}

	/// <summary>
	/// Asks the sibling ZhongShiGroup under the same FarmItemForFarm for planting options. Its
	/// reply swaps the item to the XunLian view.
	/// </summary>
	private void OnXunLian()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");

		uiParent.GetSprite<ZhongShiGroup>("XunLian").SendXunLianMsg();
	}

	/// <summary>
	/// The dialog is loaded as "msg" with state true (planting speed-up). setMsgState must come
	/// before SetUIForFarmMsg, because that call picks which request to send from the state.
	/// </summary>
	private void OnXunLianJiaSu()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");

		this.Load<UIForFarmMsg>("ItemResource", "msg");

		GetSprite<UIForFarmMsg>("msg").setMsgState(true);
		GetSprite<UIForFarmMsg>("msg").Initialize();
		GetSprite<UIForFarmMsg>("msg").SetUIForFarmMsg();
	}

	/// <summary>
	/// Same as the planting speed-up, but loaded as "farmmsg" with state false, so the dialog
	/// handles the upgrade speed-up.
	/// </summary>
	private void OnJiaXuShengJi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");

		this.Load<UIForFarmMsg>("ItemResource", "farmmsg");
		
		GetSprite<UIForFarmMsg>("farmmsg").setMsgState(false);
		GetSprite<UIForFarmMsg>("farmmsg").Initialize();
		GetSprite<UIForFarmMsg>("farmmsg").SetUIForFarmMsg();
	}

	/// <summary>
	/// After the request is sent, status is set locally without waiting for the reply: 0 becomes 1
	/// (upgrading only), and any other value becomes 3 (both).
	/// </summary>
	private void OnShengJi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");

		((MainForMyCountry)gamelogic).SendMsg(new Farm.RaiseLevel(this));

		if(GamePlayer.Instance.farm.status == 0)
		{
			GamePlayer.Instance.farm.status = 1;
		}
		else
		{
			GamePlayer.Instance.farm.status = 3;
		}
	}
}
