/*
 * Manages the training ground's level label, upgrade effect and ready icon from
 * GamePlayer.Instance.ground. Start hides the icon and, for each of the ten slots with a nonzero
 * status, schedules ShowIcon for when that slot's time comes due. Update shows the upgrade effect
 * while status is 1. A second past cd_time it sends one UpdateDateDrillGround request, and
 * isWaitMsg blocks further sends until the reply arrives.
 */
using UnityEngine;

public class DirllGround : BuildBaseForMyCountry {

	private bool isWaitMsg;						//用于限制超时之前的net消息不发送
	
	private CLUIItem Buttonitem;
	
	public GameObject shengjidonghua;
	
	
	private int level;			//当前的level，同步GamePlayer中的数据
	
	public int curJiaochangStatus;
	public int curLVJiaochangStatus; //当前等级的动画状态

	protected override void Awake() {
		base.Awake();
	}

	protected override void Start() {
		base.Start();
		
		isWaitMsg = false;
		DeleteIcon();
		
		if (GamePlayer.Instance.ground.status1 != 0) {
			// The delay is the slot's absolute time minus now: a time1 of 500 at time 420 shows
			// the icon 80 seconds later. Several pending slots each schedule their own call.
			Invoke("ShowIcon", (float)(GamePlayer.Instance.ground.time1 - Time.realtimeSinceStartup));
		}
		if (GamePlayer.Instance.ground.status2 != 0) {
			Invoke("ShowIcon", (float)(GamePlayer.Instance.ground.time2 - Time.realtimeSinceStartup));
		}
		if (GamePlayer.Instance.ground.status3 != 0) {
			Invoke("ShowIcon", (float)(GamePlayer.Instance.ground.time3 - Time.realtimeSinceStartup));
		}
		if (GamePlayer.Instance.ground.status4 != 0) {
			Invoke("ShowIcon", (float)(GamePlayer.Instance.ground.time4 - Time.realtimeSinceStartup));
		}
		if (GamePlayer.Instance.ground.status5 != 0) {
			Invoke("ShowIcon", (float)(GamePlayer.Instance.ground.time5 - Time.realtimeSinceStartup));
		}
		if (GamePlayer.Instance.ground.status6 != 0) {
			Invoke("ShowIcon", (float)(GamePlayer.Instance.ground.time6 - Time.realtimeSinceStartup));
		}
		if (GamePlayer.Instance.ground.status7 != 0) {
			Invoke("ShowIcon", (float)(GamePlayer.Instance.ground.time7 - Time.realtimeSinceStartup));
		}
		if (GamePlayer.Instance.ground.status8 != 0) {
			Invoke("ShowIcon", (float)(GamePlayer.Instance.ground.time8 - Time.realtimeSinceStartup));
		}
		if (GamePlayer.Instance.ground.status9 != 0) {
			Invoke("ShowIcon", (float)(GamePlayer.Instance.ground.time9 - Time.realtimeSinceStartup));
		}
		if (GamePlayer.Instance.ground.status10 != 0) {
			Invoke("ShowIcon", (float)(GamePlayer.Instance.ground.time10 - Time.realtimeSinceStartup));
		}
	}

	protected override void Update() {
		base.Update();

		if (level != GamePlayer.Instance.ground.level) {
			level = GamePlayer.Instance.ground.level;
			GameObject.Find("3DLabelForMyCountry/3DLabelCamera/JiaoChang").transform.GetComponent<SpriteText>().Text = "LV." + GamePlayer.Instance.ground.level;
		}
		
		// While a reply is awaited this branch is skipped, and the else branch removes the effect.
		if(GamePlayer.Instance.ground.status == 1 && !isWaitMsg) {
			if(shengjidonghua == null) {
				shengjidonghua = ShengJiDongHuaManager.Instance.AddShengJiDongHua(gameObject);
			}
			// With cd_time 300 this triggers from 301.
			if(GamePlayer.Instance.ground.cd_time + 1 <= Time.realtimeSinceStartup) {
				isWaitMsg = true;
				if(shengjidonghua != null) {
					ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(shengjidonghua);
				}
				mainLogic.SendMsg(new NetGround.UpdateDateDrillGround(this));
			}
		} else {
			if(shengjidonghua != null) {
				ShengJiDongHuaManager.Instance.RemoveShengJiDongHua(shengjidonghua);
			}
		}
	}
	
	protected override void MouseTap(Vector3 mousePosition) {
		base.MouseTap(mousePosition);
		uiMain.OnJiaoChang();
	}
	
	public void RecvNetGround_UpdateDateDrillGround (NetGround.UpdateDateDrillGround netAnalysis) {
		if(netAnalysis.flag == 1) {
			// Success ends the upgrade and raises the level by one. Otherwise the new deadline
			// keeps status 1, so the effect and timer resume.
			GamePlayer.Instance.ground.status = 0;
			GamePlayer.Instance.ground.level ++;
		} else {
			GamePlayer.Instance.ground.cd_time = netAnalysis.remainTime + Time.realtimeSinceStartup;
		}
		
		// Cleared for either flag, so Update can send again.
		isWaitMsg = false;
	}
	

    public void ShowIcon() {
        GameObject.Find("3DLabelForMyCountry/3DLabelCamera/JiaochangIcon").transform.localScale = Vector3.one;
    }

    public void DeleteIcon() {
        GameObject.Find("3DLabelForMyCountry/3DLabelCamera/JiaochangIcon").transform.localScale = Vector3.zero;
    }
}
