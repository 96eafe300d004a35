/*
 * Asks the player to confirm buying a key. Set_Info stores the key id and page from a C_BoxOpen
 * reply and shows the key name, gold cost and box name. The confirm button sends CBuyKeyOK with
 * those stored values, and RevcNetBaoguo_CBuyKeyOK handles the answer. Set_Info must therefore run
 * before confirm is pressed.
 */
using UnityEngine;

//包过购买打开的宝箱界面
public class UIForBaoGuo_queding_goumai_Group : CLUIGroup{

	public int m_nKeyId;	//金宝匣id
	public int m_nPageNo;	//包含标记list中的项

	protected override string sprites()
	{
		return @"
		baiying_yanshi,			baiying_yanshi,				Label;
		baoxiang_ming,			baoxiang_ming,				Label;
		xushu,					xushu,						Label;
		yuanbaoshu,				yuanbaoshu,					Label;
		guanbi,					guanbi,						Button;
		queding,				queding,					Button;
		quxiao,					quxiao,						Button;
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
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		GetSprite<UIButton>("queding").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("queding").methodToInvoke = "OnQueDing";
		GetSprite<UIButton>("quxiao").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("quxiao").methodToInvoke = "OnQuXiao";
	}

	private void OnGuanBi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		Destroy(gameObject);
	}

	private void OnQueDing()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		// Passes this panel, the stored key id and the page. The dialog closes only in the reply
		// handler or through close and cancel.
		gamelogic.SendMsg(new NetBaoGuo.CBuyKeyOK(this, m_nKeyId, m_nPageNo));
	}

	private void OnQuXiao()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		Destroy(gameObject);
	}

	public void Set_Info(NetBaoGuo.C_BoxOpen netAnalysis, int nPageNo)
	{
		// Kept in fields because OnQueDing sends them later.
		m_nKeyId = netAnalysis.keyId;
		m_nPageNo = nPageNo;
		
		GetSprite<SpriteText>("baiying_yanshi").Text = netAnalysis.keyName;
		GetSprite<SpriteText>("yuanbaoshu").Text = netAnalysis.needGold.ToString();
		GetSprite<SpriteText>("baoxiang_ming").Text = netAnalysis.boxName;
	}

	public void RevcNetBaoguo_CBuyKeyOK(NetBaoGuo.CBuyKeyOK netAnalysis)
	{
        // Both flag 1 and flag 0 reload the parent's page with OnBaowu1 and close. flag 1 also
        // stores curGold on the player and logs common and valued, while flag 0 logs reason. Other
        // flags change nothing and leave the dialog open.
        if (netAnalysis.flag == 1)
        {
            GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
            ((UIForBaoGuo)uiParent).OnBaowu1();
            GMLog.CreatGMLog(netAnalysis.common + " " + netAnalysis.valued, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            Destroy(gameObject);
        }
        else if (netAnalysis.flag == 0)
        {
            ((UIForBaoGuo)uiParent).OnBaowu1();
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            Destroy(gameObject);
        }
	}
	#endregion
}
