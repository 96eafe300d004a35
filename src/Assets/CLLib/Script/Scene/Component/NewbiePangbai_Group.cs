/*
 * Holds the narrator's two opening lines. The counter starts at 0, and each NextStep shows the
 * next line.
 */
using UnityEngine;

public class NewbiePangbai_Group : CLUIGroup {
	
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
		pangbai_Label,		 pangbai_Label,			Label;
		";

		return str;
	}
	
	//初始化
	public override void Initialize ()
	{
		base.Initialize ();
		m_nStep = 0;
	}

	//进入下一个对话
	public void NextStep()
	{
		m_nStep++;		
		ShowLabel();
	}

	//显示label
	void ShowLabel()
	{
		// Only steps 1 and 2 change the text.
		if (1 == m_nStep)
		{
			GetSprite<CLUILabel>("pangbai_Label").Text = "东汉末年，天下大乱，先有宦官乱权，而后外戚干政，二者之朋党为祸乡里，鱼肉百姓。朝政日非，百姓流离失所，以致天下人心思乱，盗贼风起！";
		}
		if (2 == m_nStep)
		{
			GetSprite<CLUILabel>("pangbai_Label").Text = "然一日晌午，光天化日间，突闪一炸雷，轰隆之声不绝于耳，一人影现于这乱世间。";
		}
	}
}
