/*
 * Holds the girl's five guide lines. The counter always starts at 0, and each NextStep shows the
 * next line.
 */
using UnityEngine;

public class NewbieMeiNv_Group : CLUIGroup {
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
		meinv_Label,			meinv_Label,				Label;
		";

		return str;
	}
	
	//初始化
	public override void Initialize ()
	{
		base.Initialize ();
		m_nStep = 0;
	}
	
	//下一对话
	public void NextStep()
	{
		m_nStep++;
		ShowLabel();
	}
	
	//显示label
	void ShowLabel()
	{
		// Steps beyond 5 leave the last line on screen.
		if (1 == m_nStep)
		{
			GetSprite<CLUILabel>("meinv_Label").Text = "妹子：来自未来的人啊，我是烛龙之女-烛玲，现在是东汉末年。";
		}
		if (2 == m_nStep)
		{
			GetSprite<CLUILabel>("meinv_Label").Text = "妹子：不要担心，前面已经为你准备好一座城池，从今天起你就是那的城守了！";
		}
		if (3 == m_nStep)
		{
			GetSprite<CLUILabel>("meinv_Label").Text = "妹子：欢迎来到你的城池，新的城守大人！接下来我将引导你如何在这乱世中生存。";
		}
		if (4 == m_nStep)
		{
			GetSprite<CLUILabel>("meinv_Label").Text = "妹子：每一位合格的主公都有无数将领追随，如果想称雄于世就先去招募一位武将吧！";
		}
		if (5 == m_nStep)
		{
			GetSprite<CLUILabel>("meinv_Label").Text = "妹子：你既然来到了这乱世，就自当成就一番事业——逐鹿中原，称霸天下！现在就走出成就霸业的第一步，出征！";
		}
	}
}
