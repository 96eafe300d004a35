/*
 * Shows a yes/no popup whose Yes button runs a parent method chosen by a case number, which is set
 * through SetCase after Initialize. Case 1 calls QuerenJiasushengji on a NormalGroupForHotel
 * parent. Cases 2 and 3 call QuerenYuanbaoshuaxin and QuerenKaiqiwujiangwei on a
 * ZhaoMuGroupForHotel parent, so the parent must be of the matching type or the cast throws.
 * Close, No and Yes all play the click sound and destroy the popup.
 */
using UnityEngine;

///<summary>
///该类是二级提示所用的类
///</summary>

public class UIForHotel_ErjitishiGroup : CLUIGroup 
{	
	//案例1：武将升级
	private const int m_nCaseID_1 = 1;
	//案例2：招募过程中的元宝刷新
	private const int m_nCaseID_2 = 2; 
	//案例3：花费元宝开启武将位
	private const int m_nCaseID_3 = 3;

	private int m_nCase;
	

	protected override string sprites()
	{
		return @"				
		guanbi,				guanbi,				Button;
		tishiYes,			tishiYes,			Button;
		tishiNO,			tishiNO,			Button
		tishixinxi_Label,	tishixinxi_Label,	Label;
		tishixinxi1_Label,	tishixinxi1_Label,	Label;
		";
	}
	protected override string resources()
	{
		return @"
					
		";
	}
	
	
	//Initialize Sprite
	public override void Initialize()
	{
		base.Initialize();
		InitButton();
	}
	//Initialize Button
	void InitButton()
	{
		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "Onguanbi";
		GetSprite<UIButton>("tishiYes").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("tishiYes").methodToInvoke = "OntishiYes";
		GetSprite<UIButton>("tishiNO").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("tishiNO").methodToInvoke = "OntishiNO";
	}
	//SetCase，用来设置传入的类型
	public void SetCase(int nCase)
	{
		m_nCase = nCase;
	}
	//Function:OnguanBi
	void Onguanbi()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		Destroy(gameObject);
	}
	//关闭逻辑
	void OntishiNO()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		Destroy(gameObject);
	}
	//确定逻辑
	void OntishiYes()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		// If SetCase was never called, m_nCase is 0 and falls to default, as does any other
		// unknown case, so Yes then only closes the popup.
		switch(m_nCase){
			//案例1升级
			case 1:
			{
				//调用加速升级接口
				((NormalGroupForHotel)uiParent).QuerenJiasushengji();
			}
			break;
			//案例2招募界面中的元宝刷新
			case 2:
			{
				//调用招募界面中的元宝刷新
				((ZhaoMuGroupForHotel)uiParent).QuerenYuanbaoshuaxin();
			}
			break;
			//案例3武将位开启
			case 3:
			{
				//调用招募界面中的开启武将位
				((ZhaoMuGroupForHotel)uiParent).QuerenKaiqiwujiangwei();
			}
			break;
			default:
			break;
			
		}
		Destroy(gameObject);
	}
	

	
}
