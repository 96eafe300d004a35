/*
 * Drives the farm's level label, upgrade effect, harvest countdown and ready icon from
 * GamePlayer.Instance.farm, re-reading its status each frame. The reply handlers treat status as
 * flags, clearing value 1 after a free upgrade and value 2 after a harvest, so status 3 holds both
 * at once. Update starts the upgrade effect and requests UpdateDataFarm a second after cd_time. A
 * switch on the status then shows the countdown until finish_time and the icon after it. Tapping
 * opens the farm panel, or sends AddQuantity when the harvest is ready.
 */
using UnityEngine;

public class Cropland : BuildBaseForMyCountry {

	//创建一个新的状态来区分
	//升级状态暂定4
	//暂停状态3，
	//建造为0
	//建造中为1
	//升级中 4
	//升级完成为2
	//info即将结束为3
	
	SpriteText Label;
	SpriteText Label1;
	public GameLogic gamelogic;
	/// <summary>
	/// Rebuilt from status every frame; Update may set it to 5 or 6, and that value stays visible
	/// to MouseTap until the next frame.
	/// </summary>
	private int curFarmState;
	/// <summary>
	/// Status 0 and 2 map to 0; 1, 3 and any other value map to 1 and run the upgrade effect.
	/// </summary>
	public int curLVFarmState;
	
	public GameObject shengjidonghua;

	private int level;

	protected override void Awake() {
		base.Awake();
		
		gamelogic = GameObject.FindWithTag("Main").GetComponent<GameLogic>();
		
		curFarmState = GamePlayer.Instance.farm.status;
		
		Label = GameObject.Find("3DLabelCamera/NongTian_product").GetComponent<SpriteText>();
		Label1 = GameObject.Find("3DLabelCamera/NongTian_product/NongTian_product").GetComponent<SpriteText>();
	}

	protected override void Start() {
		base.Start();
	}

	protected override void Update() {
		base.Update();

		if (level != GamePlayer.Instance.farm.level) {
			level = GamePlayer.Instance.farm.level;
			GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongTian").transform.GetComponent<SpriteText>().Text = "LV." + GamePlayer.Instance.farm.level;
		}
		
		curFarmState = GamePlayer.Instance.farm.status;

		//建筑未建成时 Nongtianicon关闭
		if(curFarmState == 0) {
			curLVFarmState = 0;
		}
		else if(curFarmState == 1) {
			curLVFarmState = 1;
		}
		else if(curFarmState == 2) {
			curLVFarmState = 0;
		}
		else {
			curLVFarmState = 1;
		}


		//升级动画
		if(curLVFarmState == 1) {
			if(shengjidonghua == null) {
				shengjidonghua = ShengJiDongHuaManager.Instance.AddShengJiDongHua(gameObject);
			}

			// Fires from one second after cd_time, e.g. cd_time 80 fires at 81. As the animation
			// state is rebuilt each frame, the request repeats each frame until value 1 is cleared
			// from status.
			if(GamePlayer.Instance.farm.cd_time + 1 <= Time.realtimeSinceStartup) {
				curLVFarmState = 0;
			
				if(shengjidonghua != null) {
					ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(shengjidonghua);
				}
				
				mainLogic.SendMsg(new Farm.UpdateDataFarm(this));
			}
		}
		

		switch (curFarmState) {
			
			
			//免费升级之后
		case 1:
		{
			if(GamePlayer.Instance.farm.cd_time + 1 <= Time.realtimeSinceStartup) {
				gamelogic.SendMsg(new Farm.UpdateDataFarm(this));
			}
			else {
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongtianIcon").transform.localScale = Vector3.zero;
			}
		}
			break;
			
			//从finish进来的如果时间不一样就继续显示 否则直接显示icon， status => 5
		case 2:
			// Production is done: the countdown labels shrink to zero, the icon is shown and the
			// state becomes 5, which makes the next tap harvest.
			if(GamePlayer.Instance.farm.finish_time <= Time.realtimeSinceStartup) {
				curFarmState = 5;
				//表现：关闭倒计时，开启finish
				//关icon
				
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongTian_product").transform.localScale = Vector3.zero;
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongTian_product/NongTian_product").transform.localScale = Vector3.zero;
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongtianIcon").transform.localScale = Vector3.one;
			}
			else {
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongTian_product").transform.localScale = Vector3.one;
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongTian_product/NongTian_product").transform.localScale = Vector3.one;
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongtianIcon").transform.localScale = Vector3.zero;
				// Shows whole remaining seconds, truncated toward zero.
				Label.Text = FormatTime((int)(GamePlayer.Instance.farm.finish_time - Time.realtimeSinceStartup));
				Label1.Text = FormatTime((int)(GamePlayer.Instance.farm.finish_time - Time.realtimeSinceStartup));

			}
			break;
			
			
			//update之前的cd
		case 3:
			if(GamePlayer.Instance.farm.finish_time <= Time.realtimeSinceStartup) {
				curFarmState = 5;
				//icon开
				//表现：关闭倒计时
				//关icon 开 finish
				
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongtianIcon").transform.localScale = Vector3.one;
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongTian_product").transform.localScale = Vector3.zero;
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongTian_product/NongTian_product").transform.localScale = Vector3.zero;
			}
			else {
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongtianIcon").transform.localScale = Vector3.zero;
				Label.Text = FormatTime((int)(GamePlayer.Instance.farm.finish_time - Time.realtimeSinceStartup));
				Label1.Text = FormatTime((int)(GamePlayer.Instance.farm.finish_time - Time.realtimeSinceStartup));
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongTian_product").transform.localScale = Vector3.one;
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongTian_product/NongTian_product").transform.localScale = Vector3.one;

			}
			
			// Status 3 keeps a pending upgrade, so its deadline is also checked here.
			if(GamePlayer.Instance.farm.cd_time + 1 <= Time.realtimeSinceStartup) {
				gamelogic.SendMsg(new Farm.UpdateDataFarm(this));
			}
			break;
			
		// Reached only when the stored status is 5, because the value is re-read just before the
		// switch; it hides the labels and icon.
		case 5:
			//显示完之后就清除
			Label.transform.localScale = Vector3.zero;
			Label1.transform.localScale = Vector3.zero;
			curFarmState = 6;
			GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongtianIcon").transform.localScale = Vector3.zero;
			break;
			
		case 6:
			break;
			
		case 0:
			GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongtianIcon").transform.localScale = Vector3.zero;
			break;
		}
	}

	public void RecvNetFarm_UpdateDataFarm(Farm.UpdateDataFarm netAnalysis) {
		if(netAnalysis.flag == 1) {
			//接收到免费升级的提示
			GamePlayer.Instance.farm.level = netAnalysis.curFarmLevel;
			GamePlayer.Instance.farm.needCoin = netAnalysis.needCoin;
			GamePlayer.Instance.farm.needGovernmentLevel = netAnalysis.needLevel;
			GamePlayer.Instance.government.level = netAnalysis.curLevel;
			GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
			
			// Clearing value 1 leaves any running harvest timer: status 3 becomes 2.
			GamePlayer.Instance.farm.status &= ~1;
		}
	}
	
	//粮食按钮的
	public void RecvNetFarm_AddQuantity(Farm.AddQuantity netAnalysis) {
		if(netAnalysis.flag == 1) {
			GMLog.CreatGMLog("恭喜你，获得了"+netAnalysis.quantity+"粮食!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
			GamePlayer.Instance.users.food_num = netAnalysis.curFood;
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			GameObject.Find("3DLabelForMyCountry/3DLabelCamera/NongtianIcon").transform.localScale = Vector3.zero;
			// Clearing value 2 ends the ready state: 2 becomes 0, and 3 becomes 1.
			GamePlayer.Instance.farm.status &= ~2;
		}
	}
	
	protected override void MouseTap(Vector3 mousePosition) {
		base.MouseTap(mousePosition);
		if(curFarmState != 5) {
			uiMain.OnFarm();
		}
		else {
			gamelogic.SendMsg(new Farm.AddQuantity(this));
		}
	}
	
	/// <summary>
	/// Pads each part to two digits: 59 gives 00:00:59 and 3600 gives 01:00:00; zero or less gives
	/// 00:00:00.
	/// </summary>
	private string FormatTime(int time) {
		if(time <= 0) {
			return "00:00:00";
		}
		
		return (time/ 3600 >= 10 ? (time/ 3600).ToString() : "0" + (time/ 3600).ToString()) + ":" +
			(time % 3600 / 60 >= 10 ? (time % 3600 / 60).ToString() : "0" + (time % 3600/ 60).ToString()) + ":" +
				(time % 60 >= 10 ? (time % 60).ToString() : "0" + (time % 60).ToString());
	}
}
