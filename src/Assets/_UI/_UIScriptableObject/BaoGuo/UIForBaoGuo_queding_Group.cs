/*
 * Asks the player to confirm a bulk equipment sale. The confirm button sends C_BaoGuo_allEquipSell
 * with this panel, and RevcNetBaoguo_C_BaoGuo_allEquipSell handles the answer and closes the
 * dialog. Close and cancel simply destroy it, and Set_Info only fills fixed texts.
 */
using UnityEngine;

//包过一键出售所有白装绿装
public class UIForBaoGuo_queding_Group : CLUIGroup{

	protected override string sprites()
	{
		return @"
		guangbi,					guangbi,				Button;
		queding,					queding,				Button;
		maichu_Label,				maichu_Label,			Label;
		quxiao,						quxiao,					Button;
		baise,						baise,					Label;
		lvse,						lvse,					Label;
		";
	}

	protected override string resources()
	{
		return @"
		";
	}

	#region 初始化
	
	public override void Initialize()
	{
		base.Initialize();
		
		//坐标设置
		transform.position = new Vector3(GameObject.FindWithTag("UIParent").transform.position.x, GameObject.FindWithTag("UIParent").transform.position.y, transform.position.z);
		
		InitButton();
	}

	private void InitButton()
	{
		GetSprite<UIButton>("guangbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guangbi").methodToInvoke = "OnGuangBi";
		GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("queding").methodToInvoke = "OnQueDing";
		GetSprite<UIButton>("quxiao").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("quxiao").methodToInvoke = "OnQuXiao";
	}

	private void OnGuangBi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		Destroy(gameObject);
	}

	private void OnQueDing()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		// The dialog stays open here until the reply handler closes it.
		gamelogic.SendMsg(new NetBaoGuo.C_BaoGuo_allEquipSell(this));
	}

	private void OnQuXiao()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		Destroy(gameObject);
	}
	
	/// <summary>
	/// flag 0 means nothing qualified, so it logs a message and closes. flag 1 stores curCoin,
	/// writes it to qianbishu on the direct UIForBaoGuo parent, reloads the equipment page, logs
	/// the coins gained and closes. Any other flag leaves the dialog open.
	/// </summary>
	public void RevcNetBaoguo_C_BaoGuo_allEquipSell(NetBaoGuo.C_BaoGuo_allEquipSell netAnalysis)
	{
		if(netAnalysis.flag == 0){
			GMLog.CreatGMLog("您已经没有 白色 绿色  的装备了！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
			Destroy(gameObject);
		}
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
            ((UIForBaoGuo)uiParent).GetSprite<SpriteText>("qianbishu").Text = netAnalysis.curCoin.ToString();
            ((UIForBaoGuo)uiParent).OnZhuangbei1();
            GMLog.CreatGMLog("出售成功！获得铜币 ：" + netAnalysis.getCoin.ToString(), CLUILabel.Enum_NormalColor.Huang, 0.2f);
            Destroy(gameObject);
        }
	}

	public void Set_Info()
	{
		// The colour words are set in their own labels, baise and lvse, rather than in this
		// sentence.
		GetSprite<CLUILabel>("maichu_Label").Text = "确定卖出                    装备吗？";
		GetSprite<CLUILabel>("baise").Text = "白色";
		GetSprite<CLUILabel>("lvse").Text = "绿色";
	}

	#endregion
}
