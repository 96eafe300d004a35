/*
 * Shows one entry of a camp battle history with a claim button and a retrieve button. Initialize
 * reads type and markId from its parent, which must be a UIForZhenyingLishiList. SetGroup writes
 * the title from the winner and uses type and is_get to decide which button is visible and whether
 * it is enabled. Claiming sends GetCurReward with markId. Its reply updates the player's sol_num
 * and work_num, shows a message and disables the claim button. Retrieving sends GetCurRetrieve,
 * and a successful reply loads a UIForZhaohuijiangli child named "erji".
 */
using UnityEngine;

public class UIForDuizhenGroup : CLUIGroup
{
	
	/// <summary>
	/// Taken from the parent at Initialize and sent with each reward request.
	/// </summary>
	private int markId;
	/// <summary>
	/// A value of 0 shows the claim button and 1 shows the retrieve button. Any other value leaves
	/// both buttons untouched in SetGroup.
	/// </summary>
	private int type;
	/// <summary>
	/// A copy of markId that SendMarkId returns.
	/// </summary>
	private int send_erji_markId;
	
	protected override string sprites()
	{
		return @"
		zhaohui,	zhaohui,	Button;
		lingqu,		lingqu,		Button;
		tianshu,	tianshu,	Label;
		title,		title,		Label;
		titleBtn,	titleBtn,	Button;
		";
	}
	
	protected override string resources()
	{
		return @"
		UIForZhaohuijiangli,	UIPrefabs/UIForJunJiYing/UIForZhaohuijiangli,	Group;
		";
	}
	
	public override void Initialize()
	{
		base.Initialize();
		// The explicit cast throws InvalidCastException if this group is placed under any other
		// parent type.
		type = ((UIForZhenyingLishiList)uiParent).send_type();
		markId = ((UIForZhenyingLishiList)uiParent).send_markID();
		send_erji_markId=markId;
		InitButton();
	}
	
	
	public int SendMarkId()
	{
		return send_erji_markId;
	}
	
	public void SetGroup(NetZhenYingZhan.tenData Infro)
	{
		// A winner of 0 means the dragon side won, and any other value means the tiger side won.
		// Both scores are shown either way, for example "龙阵营胜（3） VS 虎阵营败（1）".
		if(Infro.winner == 0)
		{
			GetSprite<SpriteText>("title").Text ="龙阵营胜（"+Infro.dragon.ToString()+"） VS 虎阵营败（"+Infro.tiger.ToString()+"）";
		}else 
		{
			GetSprite<SpriteText>("title").Text ="龙阵营败（"+Infro.dragon.ToString()+"） VS 虎阵营胜（"+Infro.tiger.ToString()+"）";
		}
		if(type == 0)
		{	
			if(Infro.is_get == 0)
			{
				GetSprite<UIButton>("lingqu").transform.localScale = Vector3.one;
				GetSprite<UIButton>("lingqu").SetControlState(UIButton.CONTROL_STATE.NORMAL);
				GetSprite<UIButton>("zhaohui").transform.localScale = Vector3.zero;
				GetSprite<UIButton>("zhaohui").SetControlState(UIButton.CONTROL_STATE.NORMAL);
			}else 
			{
				// Once the reward is claimed, both buttons are disabled but their scale is not
				// changed, so whichever one was already visible stays visible in a disabled state.
				GetSprite<UIButton>("lingqu").SetControlState(UIButton.CONTROL_STATE.DISABLED);
				GetSprite<UIButton>("zhaohui").SetControlState(UIButton.CONTROL_STATE.DISABLED);
			}
		}
		
		if(type == 1)
		{
			if(Infro.is_get == 0)
			{
				GetSprite<UIButton>("lingqu").transform.localScale = Vector3.zero;
				GetSprite<UIButton>("lingqu").SetControlState(UIButton.CONTROL_STATE.NORMAL);
				GetSprite<UIButton>("zhaohui").transform.localScale = Vector3.one;
				GetSprite<UIButton>("zhaohui").SetControlState(UIButton.CONTROL_STATE.NORMAL);
			}else 
			{
				GetSprite<UIButton>("lingqu").SetControlState(UIButton.CONTROL_STATE.DISABLED);
				GetSprite<UIButton>("zhaohui").SetControlState(UIButton.CONTROL_STATE.DISABLED);
			}
		}
		
		
	}
	
	
	private void InitButton()
	{
		GetSprite<UIButton>("lingqu").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("lingqu").methodToInvoke = "OnLingqu";
		GetSprite<UIButton>("zhaohui").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("zhaohui").methodToInvoke = "OnZhaohui";
	}
	
	
	private void OnLingqu()
	{
			AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("ASButton_sure");
			// The request carries 0 and this entry's markId.
			gamelogic.SendMsg(new NetZhenYingZhan.GetCurReward(this,0,markId));
	}
	
	public void RecvNetZhenYingZhan_GetCurrewardNo1(NetZhenYingZhan.GetCurReward Infro)
	{
			// This variant also sets go on the UIForZhenYingZhan three parents up. Any flag other
			// than 1 does nothing.
			if(Infro.flag == 1)
			{
				GamePlayer.Instance.users.sol_num = Infro.user_curSol;
				GamePlayer.Instance.users.work_num = Infro.user_curWork;
				GMLog.CreatGMLog("恭喜您，获得了兵力"+Infro.get_sol_num.ToString()+"战功"+Infro.get_work_num.ToString(),CLUILabel.Enum_NormalColor.Huang,0.2f);
				GetSprite<UIButton>("lingqu").SetControlState(UIButton.CONTROL_STATE.DISABLED);
				((UIForZhenYingZhan)uiParent.uiParent.uiParent).go = true;
			}else 
			{
				
			}
	}
	
	
	
	public void RecvNetZhenYingZhan_GetCurreward(NetZhenYingZhan.GetCurReward Infro)
	{
		if(Infro.flag == 1)
		{
			GamePlayer.Instance.users.sol_num = Infro.user_curSol;
			GamePlayer.Instance.users.work_num = Infro.user_curWork;
			GMLog.CreatGMLog("恭喜您，获得了兵力"+Infro.get_sol_num.ToString()+"战功"+Infro.get_work_num.ToString(),CLUILabel.Enum_NormalColor.Huang,0.2f);
			// The top label is refreshed through the object tagged "UIMain", which must carry a
			// UIMainForMyCountry component.
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
			GetSprite<UIButton>("lingqu").SetControlState(UIButton.CONTROL_STATE.DISABLED);
			
		}else 
		{
			GMLog.CreatGMLog("领奖错误!",CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
	}
	
	private void OnZhaohui()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		gamelogic.SendMsg(new NetZhenYingZhan.GetCurRetrieve(this));
	}
	
	public void RecvNetZhenYingZhan_GetCurRetrieve(NetZhenYingZhan.GetCurRetrieve Infro)
	{
		if(Infro.flag == 1)
		{
			// The child is loaded under the name "erji" and fetched by that name. It receives the
			// reply data before it is initialized and parented.
			Load("UIForZhaohuijiangli","erji");
			GetSprite<UIForZhaohuijiangli>("erji").SetGroup(Infro);
			GetSprite<UIForZhaohuijiangli>("erji").Initialize();
			GetSprite<UIForZhaohuijiangli>("erji").SetParent(this);
		}else 
		{
			
		}
	}
	
	
}
