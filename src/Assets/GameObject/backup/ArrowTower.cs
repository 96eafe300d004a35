/*
 * Keeps the tower's level labels and upgrade effects in step with GamePlayer.Instance.arrowtower.
 * Awake seeds a local state from the stored status. Each frame, while that state is 1 or 3, Update
 * attaches effects to the collider1 and collider2 children. Once cd_time has passed it removes
 * them, resets the state to 0 and sends an UpdateArrowTower request. The reply either raises the
 * level or stores a fresh deadline and sets the state back to 1 or 3, which the next Update acts
 * on.
 */
using UnityEngine;

public class ArrowTower : BuildBaseForMyCountry {
	//创建一个新的状态来区分
	//升级状态暂定4
	//暂停状态3，
	//建造为0
	//建造中为1
	//升级中 4
	//升级完成为2
	//info即将结束为3
	public int curArrowTowerState;
	/// <summary>
	/// Derived each frame from curArrowTowerState: 0 and 2 give 0, 1 gives 1, and any other value,
	/// including 3 and 4, gives 3.
	/// </summary>
	public int curLVArrowTowerState; //当前等级的动画状态

	public GameObject shengjidonghua1;
	public GameObject shengjidonghua2;

	/// <summary>
	/// Starts at 0, so the labels are first written on the first frame whose stored level is not 0.
	/// </summary>
	private int level;

	protected override void Awake() {
		base.Awake();
		curArrowTowerState = GamePlayer.Instance.arrowtower.status;
	}

	protected override void Start() {
		base.Start();
	}

	protected override void Update() {
		base.Update();
		
		if (level != GamePlayer.Instance.arrowtower.level) {
			level = GamePlayer.Instance.arrowtower.level;
			GameObject.Find("3DLabelForMyCountry/3DLabelCamera/JianTa1").transform.GetComponent<SpriteText>().Text = "LV." + GamePlayer.Instance.arrowtower.level;
			GameObject.Find("3DLabelForMyCountry/3DLabelCamera/JianTa2").transform.GetComponent<SpriteText>().Text = "LV." + GamePlayer.Instance.arrowtower.level;
		}

		//建筑未建成时和升级时
		if(curArrowTowerState == 0) {
			curLVArrowTowerState = 0;
		}
		else if(curArrowTowerState == 1) {
			curLVArrowTowerState = 1;
		}
		else if(curArrowTowerState == 2) {
			curLVArrowTowerState = 0;
		}
		else {
			curLVArrowTowerState = 3;
		}
		
		//升级动画
		if(curLVArrowTowerState == 1) {
			if(shengjidonghua1 == null || shengjidonghua2 == null) {
				shengjidonghua1 = ShengJiDongHuaManager.Instance.AddShengJiDongHua(transform.Find("collider1").gameObject);
				shengjidonghua2 = ShengJiDongHuaManager.Instance.AddShengJiDongHua(transform.Find("collider2").gameObject);
			}

			// cd_time is an absolute realtimeSinceStartup value: a reply with remainTime 30 at
			// time 100 stores 130, so this fires from 130 on.
			if(GamePlayer.Instance.arrowtower.cd_time <= Time.realtimeSinceStartup) {
				// Resetting to 0 makes the info block below skip this same frame, so only one
				// request goes out per expiry.
				curArrowTowerState = 0;
			
				if(shengjidonghua1 != null || shengjidonghua2 != null) {
					ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(shengjidonghua1);
					ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(shengjidonghua2);
				}
				
				mainLogic.SendMsg(new JianTa.UpdateArrowTower(this));
			}
		}
		
		
		//info动画
		if(curArrowTowerState == 1 || curArrowTowerState == 3) {
			if(shengjidonghua1 == null || shengjidonghua2 == null) {
				shengjidonghua1 = ShengJiDongHuaManager.Instance.AddShengJiDongHua(transform.Find("collider1").gameObject);
				shengjidonghua2 = ShengJiDongHuaManager.Instance.AddShengJiDongHua(transform.Find("collider2").gameObject);
			}

			if(GamePlayer.Instance.arrowtower.cd_time <= Time.realtimeSinceStartup) {
				curLVArrowTowerState = 0;
			
				if(shengjidonghua1 != null || shengjidonghua2 != null) {
					ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(shengjidonghua1);
					ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(shengjidonghua2);
					
				}
			}
			
			if(GamePlayer.Instance.arrowtower.cd_time <= Time.realtimeSinceStartup) {
				curArrowTowerState = 0;
				mainLogic.SendMsg(new JianTa.UpdateArrowTower(this));
			}
		}
		
	}

	protected override void MouseTap(Vector3 mousePosition) {
		base.MouseTap(mousePosition);
		uiMain.OnArrowTower();
	}

	public void ArrowTower_RecvUpdateArrowTower(JianTa.UpdateArrowTower netAnalysis) {
		if (netAnalysis.flag == 1) {
			//修改等级
			GamePlayer.Instance.arrowtower.level++;
			GamePlayer.Instance.arrowtower.status = netAnalysis.status;
			if (GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().ContainsSprite("ArrowTower"))
				GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().GetSprite<UIForJianTa>("ArrowTower").DoGetStatus();
		} else {
			//修改时间
			GamePlayer.Instance.arrowtower.cd_time = netAnalysis.remainTime + Time.realtimeSinceStartup;
			// State 4 resumes as the upgrade state 1, and any other state as 3.
			if (curArrowTowerState == 4) {
				curArrowTowerState = 1;
			} else {
				curArrowTowerState = 3;
			}
		}
	}


}
