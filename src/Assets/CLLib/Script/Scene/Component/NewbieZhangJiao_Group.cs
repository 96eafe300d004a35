/*
 * Holds Zhang Jiao's three guide lines, stepped by NextStep.
 */
using UnityEngine;

public class NewbieZhangJiao_Group : CLUIGroup {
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
		zhangjiao_Label,			zhangjiao_Label,				Label;
		";

		return str;
	}

	//初始化
	public override void Initialize ()
	{
		base.Initialize ();
		// With NewbieStep 1 the counter starts at 2, so the first NextStep goes straight to the
		// third line.
		if (GamePlayer.Instance.users.NewbieStep == 0)
		{
			m_nStep = 0;
		}
		else if (GamePlayer.Instance.users.NewbieStep == 1)
		{
			m_nStep = 2;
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
			GetSprite<CLUILabel>("zhangjiao_Label").Text = "张角：哼！无知小儿，贫道乃师承于南华老仙，乃为当世正统！";
		}
		if (2 == m_nStep)
		{
			GetSprite<CLUILabel>("zhangjiao_Label").Text = "张角：哇~哈哈哈哈~我师南华老仙乃战国庄子也，竖子竟也如此猖狂！";
		}
		if (3 == m_nStep)
		{
			GetSprite<CLUILabel>("zhangjiao_Label").Text = "张角：贫道今日法力已尽，咱们青山不改，绿水长流，我去也！";
		}
	}
}
