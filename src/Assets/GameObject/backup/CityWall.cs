/*
 * Keeps the wall's level label and upgrade effect in step with GamePlayer.Instance.wall. While the
 * local state is 1 or 3, an effect is attached to the object itself. Once cd_time passes it is
 * removed, the state reset to 0 and an UpdateWall request sent. The reply either raises the level
 * by one or stores remainTime as a new deadline and sets the state to 1 (from 4) or 3.
 */
using UnityEngine;

public class CityWall : BuildBaseForMyCountry {

	//创建一个新的状态来区分
	//升级状态暂定4
	//暂停状态3，
	//建造为0
	//建造中为1
	//升级中 4
	//升级完成为2
	//info即将结束为3
	public int curWallState;
	/// <summary>
	/// Any state other than 0, 1 or 2 gives 3, so only state 1 enters the upgrade block, while
	/// state 3 is handled by the info block.
	/// </summary>
	public int curLVWallState; //当前等级的动画状态

	public GameObject shengjidonghua;

	private int level;

	protected override void Awake() {
		base.Awake();
		curWallState = GamePlayer.Instance.wall.status;
	}

	protected override void Start() {
		base.Start();
	}

	protected override void Update() {
		base.Update();

		if (level != GamePlayer.Instance.wall.level) {
			level = GamePlayer.Instance.wall.level;
			GameObject.Find("3DLabelForMyCountry/3DLabelCamera/ChengQiang").transform.GetComponent<SpriteText>().Text = "LV." + GamePlayer.Instance.wall.level;
		}

		//建筑未建成时和升级时
		if(curWallState == 0) {
			curLVWallState = 0;
		}
		else if(curWallState == 1) {
			curLVWallState = 1;
		}
		else if(curWallState == 2) {
			curLVWallState = 0;
		}
		else {
			curLVWallState = 3;
		}
		
		//升级动画
		if(curLVWallState == 1) {
			if(shengjidonghua == null) {
				shengjidonghua = ShengJiDongHuaManager.Instance.AddShengJiDongHua(gameObject);
			}

			if(GamePlayer.Instance.wall.cd_time <= Time.realtimeSinceStartup) {
				// Resetting to 0 keeps the info block from sending a second request in this same
				// frame.
				curWallState = 0;
			
				if(shengjidonghua != null) {
					ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(shengjidonghua);
				}
				
				mainLogic.SendMsg(new ChengQiang.UpdateWall(this));
			}
		}
		
		
		//info动画
		if(curWallState == 1 || curWallState == 3) {
			if(shengjidonghua == null) {
				shengjidonghua = ShengJiDongHuaManager.Instance.AddShengJiDongHua(gameObject);
			}

			if(GamePlayer.Instance.wall.cd_time <= Time.realtimeSinceStartup) {
				curLVWallState = 0;
			
				if(shengjidonghua != null) {
					ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(shengjidonghua);
					
				}
			}
			
			if(GamePlayer.Instance.wall.cd_time <= Time.realtimeSinceStartup) {
				curWallState = 0;
				mainLogic.SendMsg(new ChengQiang.UpdateWall(this));
			}
		}
		
	}

	protected override void MouseTap(Vector3 mousePosition) {
		base.MouseTap(mousePosition);
		uiMain.OnChengQiang();
	}

	public void Wall_RecvUpdateWall(ChengQiang.UpdateWall netAnalysis) {
		if (netAnalysis.flag == 1) {
			//修改等级
			GamePlayer.Instance.wall.level++;
			GamePlayer.Instance.wall.status = netAnalysis.status;
			if (GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().ContainsSprite("CityWall"))
				GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().GetSprite<UIForChengQiang>("CityWall").DoGetStatus();
		} else {
			//修改时间
			GamePlayer.Instance.wall.cd_time = netAnalysis.remainTime + Time.realtimeSinceStartup;
			if (curWallState == 4) {
				curWallState = 1;
			} else {
				curWallState = 3;
			}
		}
	}
}
