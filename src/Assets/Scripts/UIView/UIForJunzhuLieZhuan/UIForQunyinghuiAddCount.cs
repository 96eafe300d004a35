/*
 * Confirmation popup for buying one more challenge, shown and hidden by changing its scale rather
 * than being destroyed. Confirming hides it and sends GetGold. A successful reply updates the gold
 * total, refreshes the main UI labels and sends "OnQunYingHui" to the popup's grandparent.
 */
using UnityEngine;

public class UIForQunyinghuiAddCount : CLUIGroup 
{
	protected override string sprites()
	{
		string _Panel = @"
		guanbi,		guanbi,		Button;
		queding,	queding,	Button;
		quxiao,		quxiao,		Button;
		";
		return _Panel;
	}
	protected override string resources()
	{
		string _Prefab = @"";
		return _Prefab;
	}
	public override void Initialize (){
		base.Initialize ();
		// The prompt is joined from fixed pieces, so its commas and # markers stay in the text
		// that ShowTextString receives.
		string text = "是否花费,"+"6"+"#"+"20"+","+"2"+"#元宝增加一次次数?,"+"6";
		transform.GetComponentInChildren<LabelGroupForDIYText> ().ShowTextString (text,34f);
		InitButton ();
	}
	
	private void InitButton(){
		GetSprite<UIButton> ("guanbi").scriptWithMethodToInvoke = this;	
		GetSprite<UIButton> ("guanbi").methodToInvoke = "OnGuanBi";	
		GetSprite<UIButton> ("queding").scriptWithMethodToInvoke = this;	
		GetSprite<UIButton> ("queding").methodToInvoke = "OnQueding";	
		GetSprite<UIButton> ("quxiao").scriptWithMethodToInvoke = this;	
		GetSprite<UIButton> ("quxiao").methodToInvoke = "OnQuxiao";
	}
	private void OnGuanBi(){
		transform.localScale = Vector3.zero;
	}
	
	private void OnQueding(){
		transform.localScale = Vector3.zero;
		gamelogic.SendMsg (new NetQunYingHui.GetGold(this));
	}
	
	private void OnQuxiao(){
		transform.localScale = Vector3.zero;
	}
	
	public void RecvNetQunYingHui_GetGold(NetQunYingHui.GetGold netAnalysis){
		if (netAnalysis.flag == 1) {
			GMLog.CreatGMLog("恭喜，增加一次挑战次数！",CLUILabel.Enum_NormalColor.Huang,0.2f);
			GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
			UnityEngine.GameObject.FindWithTag ("UIMain").GetComponent<UIMainForMyCountry> ().SetLabel ();
			ReRush ();
		} else {
			// A failed reply shows the shortage message only when gold is 20 or less; otherwise
			// nothing is shown.
			if (GamePlayer.Instance.users.gold_num <= 20){
				GMLog.CreatGMLog("元宝不足，不能进行增加次数!",CLUILabel.Enum_NormalColor.Huang,0.2f);
			}
		}
	}
	void ReRush(){
		// This relies on SetParent having run, as OnZengjia in UIForQunYingHui does. SendMessage
		// calls a method named OnQunYingHui on the components of the grandparent's GameObject.
		uiParent.uiParent.gameObject.SendMessage ("OnQunYingHui");
	}
}
