/*
 * Mail compose popup for one friend. SetFriendId stores the target. OnSend copies the three text
 * fields into the public msg fields and sends a MessageSend built from this panel, and a reply
 * with a flag of 1 destroys the popup. Close and back both destroy it without sending.
 */
using UnityEngine;

public class UIHaoYouMail : CLUIPanel
{
	public string msg_title;
	public string msg_content;
	public string msg_send;

	private UITextField text_Send;
	private UITextField text_Title;
	private UITextField text_Content;

	public int friendID;
	protected override string resources ()
	{
		return string.Empty;
	}

	protected override string sprites ()
	{
		return @"
		guanbi,			guanbi,			Button;
		backBtn,		backBtn,		Button;
		sendBtn,    	sendBtn,		Button;
		text_send,  	text_send,  	Label;
		text_title,  	text_title,  	Label;
		text_content,  	text_content,  	Label;
		di_2,	di_2,	Button;
		di,	di,	Button;
		";
	}

	public override void Initialize ()
	{
		needAddBottom = false;
		base.Initialize ();
		InitButton ();

		msg_title = string.Empty;
		msg_content = string.Empty;
		// The send field starts as a single space and the other two as empty strings; OnSend
		// overwrites all three.
		msg_send = " ";
		// The text fields are looked up by child name under this transform, so children with these
		// names must exist and carry a UITextField.
		text_Send = transform.Find("text_send").GetComponent<UITextField> ();
		text_Title = transform.Find("text_title").GetComponent<UITextField> ();
		text_Content = transform.Find("text_content").GetComponent<UITextField> ();
	}

	public void SetFriendId(int id)
	{
		friendID = id;
	}

	public void RecvMsgSend(NetHaoYou.MessageSend netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			GameObject.Destroy (gameObject);
		}
		else
		{
			
		}
	}
	
	private void InitButton()
	{
		GetSprite<UIButton> ("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("guanbi").methodToInvoke = "OnGuanBi";
		GetSprite<UIButton> ("backBtn").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("backBtn").methodToInvoke = "OnBack";
		GetSprite<UIButton> ("sendBtn").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("sendBtn").methodToInvoke = "OnSend";

	    GetSprite<UIButton>("di").SetSize(Screen.width * 2, Screen.height * 2);
	}

	private void InitText()
	{
	}

	public void OnGuanBi()
	{
		GameObject.Destroy (gameObject);
	}

	public void OnBack()
	{
		GameObject.Destroy (gameObject);
	}

	public void OnSend()
	{
		// The fields are filled before MessageSend is constructed with this panel.
		msg_content = text_Content.Text;
		msg_send = text_Send.Text;
		msg_title = text_Title.Text;
		((MainForMyCountry)gamelogic).SendMsg (new NetHaoYou.MessageSend(this));
	}
}
