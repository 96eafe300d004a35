/*
 * Holds the player's two guide lines, stepped by NextStep.
 */
using UnityEngine;

public class NewbieWanJia_Group : CLUIGroup {
	int m_nStep;

	//初始化加载
	protected override string resources()
	{
		string str = string.Empty ;
		return str;
	}
	
	//初始化创建
	protected override string sprites()
	{                   
		string str = @"
		wanjia_Label,			wanjia_Label,				Label;
		";

		return str;
	}

	//初始化
	public override void Initialize ()
	{
		base.Initialize ();
		if (GamePlayer.Instance.users.NewbieStep == 0)
		{
			m_nStep = 0;
		}
		else if (GamePlayer.Instance.users.NewbieStep == 1)
		{
			m_nStep = 1;
		}
	}

	//下一步
	public void NextStep()
	{
		m_nStep++;		
		ShowLabel();
	}

	//显示label
	void ShowLabel()
	{
		if (1 == m_nStep)
		{
			GetSprite<CLUILabel>("wanjia_Label").Text = "玩家：啊，这里是哪？哎，前面有两个人，也许可以向他们打听下。";
		}
		if (2 == m_nStep)
		{
			GetSprite<CLUILabel>("wanjia_Label").Text = "玩家：东汉末年？不会吧，让我来到这种乱世！";
		}
	}
}
