/*
 * Confirmation dialog for opening a training slot. SetLabel writes the gold cost into the two
 * message labels, and SetQueDingButton points the confirm button at any script method by name.
 */
using UnityEngine;

/// <summary>
/// 游戏教场中，获取需要元宝数量确认教场训练位的类
/// </summary>
public class ConfirmForJiaoChang : UIForConfirm {
	
	///<summary>
	///使用元宝数量
	///</summary>
	private int needGold;

	///<summary>
	///功能：设定显示逻辑
	///</summary>
	public void SetLabel(int needGold)
	{
		string tishi = "你确定要花费,6#"+needGold.ToString()+",2#元宝来开启一个训练,6";
		GetSprite<CLUILabel>("Label_neirong").GetComponent<LabelGroupForDIYText>().ShowTextString(tishi,34);
		GetSprite<SpriteText>("Label_neirong2").Text = "位么？";
	}
	///<summary>
	///功能：修改按钮对应的功能
	///</summary>
	public void SetQueDingButton(MonoBehaviour _script, string methodName)
	{
		GetSprite<UIButton>("queding").scriptWithMethodToInvoke = _script;
		GetSprite<UIButton>("queding").methodToInvoke = methodName;
	}
}
