/*
 * Shows a production building's level label, upgrade effect, countdown labels and ready icon from
 * GamePlayer.Instance.barrack, re-reading its status every frame. The reply handlers treat status
 * as flags: they clear value 1 after a free upgrade and value 2 after collecting, so status 3
 * holds both. Update runs the upgrade effect and sends UpdateDataBarrack once cd_time plus one
 * second has passed. A switch then drives the countdown and icon from finish_time. A tap opens the
 * panel or, once production is done, sends AddQuantity to collect.
 */
using UnityEngine;

public class Camp : BuildBaseForMyCountry {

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
	
	public int curBarrackState;
	/// <summary>
	/// Status 0 and 2 give 0; 1, 3 and any other value give 1 and run the upgrade effect.
	/// </summary>
	public int curLVBarrackState; //当前等级的动画状态

	public GameObject shengjidonghua;




	private int level;

	protected override void Awake() {
		base.Awake();
		
		gamelogic = GameObject.FindWithTag("Main").GetComponent<GameLogic>();
		
		curBarrackState = GamePlayer.Instance.barrack.status;
		
		Label = GameObject.Find("3DLabelCamera/BingYing_product").GetComponent<SpriteText>();
		Label1 = GameObject.Find("3DLabelCamera/BingYing_product/BingYing_product").GetComponent<SpriteText>();
	}

	protected override void Start() {
		base.Start();
	}

	protected override void Update() {
		base.Update();
		
		if (level != GamePlayer.Instance.barrack.level) {
			level = GamePlayer.Instance.barrack.level;
			GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingYing").transform.GetComponent<SpriteText>().Text = "LV." + GamePlayer.Instance.barrack.level;
		}
		
		// Overwriting from the stored status each frame means values set in the switch below, such
		// as 5 or 6, last only until the next frame, though MouseTap still sees them in between.
		curBarrackState = GamePlayer.Instance.barrack.status;
		
		//建筑未建成时 Bingyingicon关闭
		if(curBarrackState == 0) {
			curLVBarrackState = 0;
		}
		else if(curBarrackState == 1) {
			curLVBarrackState = 1;
		}
		else if(curBarrackState == 2) {
			curLVBarrackState = 0;
		}
		else {
			curLVBarrackState = 1;
		}
		
		//升级动画
		if(curLVBarrackState == 1) {
			if(shengjidonghua == null) {
				shengjidonghua = ShengJiDongHuaManager.Instance.AddShengJiDongHua(gameObject);
			}
			
			// One second of slack past cd_time: with cd_time 200 the request goes out from 201.
			// Because the animation state is rebuilt from status each frame, it is sent again
			// every frame until a reply clears value 1 from status.
			if(GamePlayer.Instance.barrack.cd_time + 1 <= Time.realtimeSinceStartup) {
				curLVBarrackState = 0;
			
				if(shengjidonghua != null) {
					ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(shengjidonghua);
				}
				
				mainLogic.SendMsg(new Barrack.UpdateDataBarrack(this));
			}
		}

		switch (curBarrackState) {
			
			
			//免费升级之后
		case 1:
		{
			if(GamePlayer.Instance.barrack.cd_time + 1 <= Time.realtimeSinceStartup) {
				gamelogic.SendMsg(new Barrack.UpdateDataBarrack(this));
			}
			else {
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingyingIcon").transform.localScale = Vector3.zero;
			}
		}
			break;
			
			//从finish进来的如果时间不一样就继续显示 否则直接显示icon， status => 5
		case 2:
			// finish_time is an absolute realtimeSinceStartup value; once it has passed, the
			// countdown is hidden, the icon shown and the state set to 5 so a tap collects.
			if(GamePlayer.Instance.barrack.finish_time <= Time.realtimeSinceStartup) {
				curBarrackState = 5;
				//表现：关闭倒计时，开启finish
				//关icon
				
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingYing_product").transform.localScale = Vector3.zero;
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingYing_product/BingYing_product").transform.localScale = Vector3.zero;
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingyingIcon").transform.localScale = Vector3.one;
			}
			else {
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingYing_product").transform.localScale = Vector3.one;
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingYing_product/BingYing_product").transform.localScale = Vector3.one;
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingyingIcon").transform.localScale = Vector3.zero;
				// The float difference is truncated to whole seconds, so 0.7 seconds left already
				// shows 00:00:00.
				Label.Text = FormatTime((int)(GamePlayer.Instance.barrack.finish_time - Time.realtimeSinceStartup));
				Label1.Text = FormatTime((int)(GamePlayer.Instance.barrack.finish_time - Time.realtimeSinceStartup));

			}
			break;
			
			
			//update之前的cd
		case 3:
			if(GamePlayer.Instance.barrack.finish_time <= Time.realtimeSinceStartup) {
				curBarrackState = 5;
				//icon开
				//表现：关闭倒计时
				//关icon 开 finish
				
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingyingIcon").transform.localScale = Vector3.one;
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingYing_product").transform.localScale = Vector3.zero;
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingYing_product/BingYing_product").transform.localScale = Vector3.zero;
			}
			else {
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingyingIcon").transform.localScale = Vector3.zero;
				Label.Text = FormatTime((int)(GamePlayer.Instance.barrack.finish_time - Time.realtimeSinceStartup));
				Label1.Text = FormatTime((int)(GamePlayer.Instance.barrack.finish_time - Time.realtimeSinceStartup));
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingYing_product").transform.localScale = Vector3.one;
				GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingYing_product/BingYing_product").transform.localScale = Vector3.one;

			}
			
			// Status 3 carries both the upgrade and the production timer, so besides the countdown
			// this also checks the upgrade deadline.
			if(GamePlayer.Instance.barrack.cd_time + 1 <= Time.realtimeSinceStartup) {
				gamelogic.SendMsg(new Barrack.UpdateDataBarrack(this));
			}
			break;
			
		// Reached only when the stored status is 5, since the value is re-read just before the
		// switch.
		case 5:
			//显示完之后就清除
			Label.transform.localScale = Vector3.zero;
			Label1.transform.localScale = Vector3.zero;
			curBarrackState = 6;
			GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingyingIcon").transform.localScale = Vector3.zero;
			break;
			
		case 6:
			break;
			
		case 0:
			GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingyingIcon").transform.localScale = Vector3.zero;
			break;
		}
	}

	public void RecvNetBarrack_UpdateDataBarrack(Barrack.UpdateDataBarrack netAnalysis) {
		if(netAnalysis.flag == 1) {
			//接收到免费升级的提示
			GamePlayer.Instance.barrack.level = netAnalysis.curBarrackLevel;
			GamePlayer.Instance.barrack.needCoin = netAnalysis.needCoin;
			GamePlayer.Instance.barrack.needGovernmentLevel = netAnalysis.needLevel;
			GamePlayer.Instance.government.level = netAnalysis.curLevel;
			GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
			
			// Clears only value 1, so status 3 becomes 2 and the countdown case takes over;
			// replies with any other flag change nothing.
			GamePlayer.Instance.barrack.status &= ~1;
		}
	}
	
	//士兵按钮的
	public void RecvNetBarrack_AddQuantity(Barrack.AddQuantity netAnalysis) {
		if(netAnalysis.flag == 1) {
			GMLog.CreatGMLog("恭喜你，获得了"+netAnalysis.quantity+"士兵!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
			GamePlayer.Instance.users.sol_num = netAnalysis.curSol;
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			GameObject.Find("3DLabelForMyCountry/3DLabelCamera/BingyingIcon").transform.localScale = Vector3.zero;
			// Clears value 2, so status 3 becomes 1 and 2 becomes 0.
			GamePlayer.Instance.barrack.status &= ~2;
		}
	}

	protected override void MouseTap(Vector3 mousePosition) {
		base.MouseTap(mousePosition);
		// 5 is set by Update once finish_time has passed, so the tap collects instead of opening
		// the panel.
		if(curBarrackState != 5) {
			uiMain.OnBarrack();
		}
		else {
			gamelogic.SendMsg(new Barrack.AddQuantity(this));
		}
	}
	

	/// <summary>
	/// Formats seconds as zero-padded hours:minutes:seconds, e.g. 3725 gives 01:02:05. Hours are
	/// not capped, so 360000 gives 100:00:00, and zero or less gives 00:00:00.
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
