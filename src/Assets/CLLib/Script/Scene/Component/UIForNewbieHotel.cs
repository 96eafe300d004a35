/*
 * Runs the two-step hotel tutorial from a single button. The first press shows the ZhaoMu sprite
 * and hides the arrow. The second returns control to UIForNewbieLead and destroys this screen.
 */
using UnityEngine;

/// <summary>
/// 旅店教学界面
/// </summary>
public class UIForNewbieHotel : CLUIGroup {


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
		HotelItem,				HotelItem,				Item;
		OnlyButton,				OnlyButton,				Button;
		zhishijiantou,			zhishijiantou/zhishijiantou,			Button;
		";

		return str;
	}
	
	public override void Initialize()
	{
		base.Initialize();
		InitButton();
		InitItem ();
		// Set after the button is wired; a press before Initialize would not reach OnBtn.
		m_nStep = 0;
	}

	//初始化按钮
	void InitButton()
	{
		GetSprite<UIButton>("OnlyButton").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("OnlyButton").methodToInvoke = "OnBtn";
	}

	//初始化item
	void InitItem()
	{
		GetSprite<CLUIItem>("HotelItem").Initialize();
	}

	//按钮方法
	void OnBtn()
	{
		m_nStep++;
		NextStep();
	}

	//下一步
	void NextStep()
	{
		// Presses after the second reach no branch, though by then the object is already
		// destroyed.
		if( 1 == m_nStep)
		{
			// The arrow is hidden by scaling it to zero.
			GetSprite<CLUIItem>("HotelItem").ShowSprite("ZhaoMu", true);
			GetSprite<UIButton>("zhishijiantou").transform.localScale = Vector3.zero;
		}
		else if( 2 == m_nStep)
		{
			GameObject.Find("UIForNewbieLead").GetComponent<UIForNewbieLead>().GoBack();
			Destroy(gameObject);
		}
	}
}
