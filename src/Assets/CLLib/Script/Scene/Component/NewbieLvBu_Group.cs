/*
 * Holds Lü Bu's guide dialogue as a step counter, where each NextStep shows the line for the new
 * step.
 */
using UnityEngine;

/// <summary>
/// 新手引导吕布的对话数据
/// </summary>
public class NewbieLvBu_Group : CLUIGroup {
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
		lvbu_Label,			lvbu_Label,				Label;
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
			m_nStep = 3;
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
		// Only steps 1 to 4 have text. Any other step keeps the label as it is.
		if (1 == m_nStep)
		{
			GetSprite<CLUILabel>("lvbu_Label").Text = "吕布：呔，妖道张角，还不束手就擒？";
		}
		if (2 == m_nStep)
		{
			GetSprite<CLUILabel>("lvbu_Label").Text = "吕布：这南华老仙又是何方妖人，我定要诛杀此厮！";
		}
		if (3 == m_nStep)
		{
			GetSprite<CLUILabel>("lvbu_Label").Text = "吕布：哇~呀呀呀呀！妖道！你竟敢戏耍于我，纳命来！";
		}
		if (4 == m_nStep)
		{
			GetSprite<CLUILabel>("lvbu_Label").Text = "吕布：妖道休走！纳命来！";
		}
	}
}
