/*
 * Shows one notice row whose text arrives as a string with a name and an id joined by a hash sign.
 * SetGroup splits the string, shows the text and hides the visit button when the id is 0. The
 * button loads the OtherCountry scene with a friend-visit message for that id.
 */
using UnityEngine;

public class UIOtherForXinXi : CLUIGroup {
	public string content;
	private string[] _content;
	private string use_content;
	public int other_Id;
	protected override string sprites()
	{
		return @"
		Btn,			Btn,			Button;
		miaoshu,		miaoshu,		Button;
		stringLabel,	stringLabel,	Label;
		di,				di,				Button;
		";
	}
	
	protected override string resources()//这里是ab打包部分，也就是按钮和不变得东西部分，。
	{
		return string.Empty;
	}
	public override void Initialize()
	{
		base.Initialize();
		InitButton();
	}
	private void InitButton()
	{
		this.GetSprite<UIButton>("Btn").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("Btn").methodToInvoke = "OnFangWen";
	}
	private void OnFangWen()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		// An id of 0 shows a warning message instead of loading a scene.
		if(other_Id == 0)
		{
			GMLog.CreatGMLog("不允许访问自己家哦亲！",CLUILabel.Enum_NormalColor.Huang,0.2f);
		}
		else
		{//访问别人家。
			LoadingData data = new LoadingData();
			// The visit message is queued in LoadingData so it goes out with the scene load.
			data.msgList.Add(new NetFriend.friendVisit(other_Id, 0));
			SencesContral.Instance.LoadSence("OtherCountry", data, false);
		}
	}
	public void SetGroup(string Infro)
	{
		//网络返回的是字符串，用#分割，用后端给的值。得到信息。
		content = Infro;
		// For example, "hello#25" splits into "hello" and "25", so the label reads hello and
		// other_Id becomes 25.
		_content = content.Split(new char[] { '#' }, System.StringSplitOptions.RemoveEmptyEntries);

		use_content = _content[0];
		other_Id = int.Parse(_content[1]);

		GetSprite<SpriteText>("stringLabel").Text = use_content.ToString();
		//id == 0 不能访问。
		if(other_Id == 0)
		{
			// The button is hidden by zero scale, so for id 0 it cannot be clicked at all.
			GetSprite<UIButton>("Btn").transform.localScale = Vector3.zero;
		}else{
			GetSprite<UIButton>("Btn").transform.localScale = Vector3.one;
		} 
	}
}
