/*
 * Shows one mail row in a message list. SetGroup fills the sender, title and age labels from a
 * list entry and sets the envelope icon. The view button asks the server for the full mail, and
 * the reply opens a UIMailShow group. The delete button reads kind and page values from the
 * grandparent UIForXinXi and sends a delete request; a reply with flag 1 removes the row from the
 * ListforXinXi parent. Opening an unread mail lowers the shared unread count on GamePlayer.
 */
using UnityEngine;

public class UIMailForXinXi :CLUIGroup  
{
	private string send_title;
	private string content;
	private float send_time;
	private int send_id;
	private string name;
	public NetXinXi.dataMailList m_Infro;
	public NetXinXi.dataMailList1 m_Infro1;
	public int newID;
	public bool status_Mail;
	public int _kindid, _pageNo, _pageSize,_pageAll;
	private float sendTrueTime;

	/// <summary>
	/// The first column is the key later passed to GetSprite, so these names must match the
	/// GetSprite calls below.
	/// </summary>
	protected override string sprites()
	{
		return @"
		fasongren,		fasongren,		Label;
		fasongtitle,	fasongtitle,	Label;
		time,			time,			Label;
		chakan,			chakan,			Button;
		shanchu,		shanchu,		Button;
		picItem,		picItem,		Item;
		";
	}
	
	/// <summary>
	/// UIMailShow is loaded on demand when the full mail arrives, not when the row is built.
	/// </summary>
	protected override string resources()//这里是ab打包部分，也就是按钮和不变得东西部分，。
	{
		return @"
		UIMailShow,		UIPrefabs/UIMailShow,		Group;
		";
	}
	public override void Initialize()
	{
		base.Initialize();
		// The button calls its method by name on this script, so renaming OnChakan or OnShanchu
		// silently unhooks the button.
		this.GetSprite<UIButton>("chakan").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("chakan").methodToInvoke = "OnChakan";
		this.GetSprite<UIButton>("shanchu").scriptWithMethodToInvoke = this;
		this.GetSprite<UIButton>("shanchu").methodToInvoke = "OnShanchu";
	}
	public void OnShanchu()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("ASButton_sure");
		// The delete request carries the list's current kind and page values, so they are read
		// fresh from UIForXinXi on every click.
		_kindid = ((UIForXinXi)uiParent.uiParent).ReturnKindID();
		_pageNo = ((UIForXinXi)uiParent.uiParent).ReturnPageNo();
		_pageSize = ((UIForXinXi)uiParent.uiParent).ReturnPageSize();
		_pageAll = ((UIForXinXi)uiParent.uiParent).ReturnPageAll();
		gamelogic.SendMsg(new NetXinXi.DeleteNotice(this, _kindid, _pageNo, newID, _pageSize));
	}
	public void RecvNetXinXiDel_GetCurStatus(NetXinXi.DeleteNotice netAnalysis)
	{
		// Only flag 1 removes the row; any other flag leaves it in the list.
		if(netAnalysis.flag == 1)
		{
			((ListforXinXi)uiParent).RemoveItem(gameObject);
		}
	}
	private void OnChakan()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
		gamelogic.SendMsg(new NetXinXi.GetLookMail(this, newID));
	}
	public void RecvNetXinXiYouJian_GetLookMail(NetXinXi.GetLookMail Infro)
	{
		// The count drops only on the first read of a mail that arrived unread, so reopening it
		// does not count twice.
		if(status_Mail == false)
		{
			status_Mail = true;
			GamePlayer.Instance.count_NotRead--;
			if (GamePlayer.Instance.count_NotRead == 0)
			{
				// The marker is hidden by zero scale rather than deactivated, so another script
				// can show it again by restoring its scale.
				GameObject.Find("youjianhui/tanhaoxiao").transform.localScale = Vector3.zero;
			}
			
		}
		((UIForXinXi)uiParent.uiParent).checkTanhao();
		// The row switches to the open-envelope picture once the mail has been read.
		GetSprite<UIMailItem>("picItem").ShowSprite("picK", true);
		((ListforXinXi)uiParent).UpdateCamera();
		Load("UIMailShow", "UIMailShow");
		this.GetSprite<UIMailGroup>("UIMailShow").SetParent(this);
		// The view is placed at the UIParent-tagged object's x, 17 units lower in y, and 5 units
		// nearer than this row in z, so it draws in front of the list.
		this.GetSprite<UIMailGroup>("UIMailShow").transform.position = new Vector3(GameObject.FindWithTag("UIParent").transform.position.x, GameObject.FindWithTag("UIParent").transform.position.y - 17, transform.position.z - 5f);
		this.GetSprite<UIMailGroup>("UIMailShow").Initialize();
		// Only the first entry of the returned list is shown.
		this.GetSprite<UIMailGroup>("UIMailShow").SetGroup(Infro.dataMailList[0]);
	}

	private void SetInfro(NetXinXi.dataMailList Infro)
	{
		m_Infro = Infro;
	}
	public NetXinXi.dataMailList GetInfro()
	{
		return m_Infro;
	}
	private void SetInfro1(NetXinXi.dataMailList1 Infro1)
	{
		m_Infro1 = Infro1;

	}
	public NetXinXi.dataMailList1 GetInfro1()
	{
		return m_Infro1;
	}
	/// <summary>
	/// Stores the id and read flag that the view and delete handlers use later, so it must run
	/// before either button is pressed.
	/// </summary>
	public void SetGroup(NetXinXi.dataMailList Infro)
	{
		newID = Infro.id;
		status_Mail = Infro.status;
		SetInfro(Infro);
		name = Infro.name;
		send_title = Infro.title;
		send_time = Infro.send_time;
		CheckTime();
		send_id = Infro.sender_id;
		GUIUtils.SetNameLabel(GetSprite<SpriteText>("fasongren"), name, 180);
		GUIUtils.SetNameLabel(GetSprite<SpriteText>("fasongtitle"), send_title, 180);
		GetSprite<UIMailItem>("picItem").Initialize();
		GetSprite<UIMailItem>("picItem").SetMail(Infro.status);
	}
	/// <summary>
	/// Treats send_time as elapsed milliseconds and picks the largest unit that keeps the value
	/// within its limit. For example, 5400000 is 5400 seconds, which is over 60; 90 minutes is also
	/// over 60; 1.5 hours is within 24, so the label reads 1小时前.
	/// </summary>
	private void CheckTime()
	{
		if (send_time / 1000 <= 60)
		{
			sendTrueTime = send_time / 1000;
			// Flooring makes the float print as a whole number, so 1.5 shows as 1.
			sendTrueTime = Mathf.FloorToInt(sendTrueTime);
			GetSprite<SpriteText>("time").Text = sendTrueTime.ToString() + "秒前";

		}
		else if (send_time / 1000 / 60 <= 60)
		{
			sendTrueTime = send_time / 1000 / 60;
			sendTrueTime = Mathf.FloorToInt(sendTrueTime);
			GetSprite<SpriteText>("time").Text = sendTrueTime.ToString() + "分钟前";
		}
		else if (send_time / 1000 / 60 / 60 <= 24)
		{
			sendTrueTime = send_time / 1000 / 60 / 60;
			sendTrueTime = Mathf.FloorToInt(sendTrueTime);
			GetSprite<SpriteText>("time").Text = sendTrueTime.ToString() + "小时前";
		}
		else
		{
			sendTrueTime = send_time / 1000 / 60 / 60 / 24;
			sendTrueTime = Mathf.FloorToInt(sendTrueTime);
			GetSprite<SpriteText>("time").Text = sendTrueTime.ToString() + "天前";
		}
		
	}
}
