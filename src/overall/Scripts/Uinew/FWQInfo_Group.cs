/*
 * One server entry in a list. setInfo stores the server record, builds its http url, shows its
 * name and reveals the Xin marker for new servers. Clicking Btn disables the button and colors the
 * label. It then passes the selection to the scene objects named KaiShiYouXiGroup and
 * FuWuQi_Group, and to the parent, which is cast to FuWuQi_List.
 */
using UnityEngine;

public class FWQInfo_Group : CLUIGroup {
	private UserManager.serverInfo serverInfo;
	public string url;	
	public int ServerId;
	private UserManager.serverInfo neta;
	protected override string sprites()
	{
		return @"
		Btn,			Btn,			Button;
		Label,			Label,			Label;
		Xin,			Xin,			Button;
		";
	}
	
	protected override string resources()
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
		this.GetSprite<UIButton>("Btn").methodToInvoke = "OnBtn";
	}
	
	private void OnBtn()
	{
		this.GetSprite<UIButton>("Btn").SetControlState(UIButton.CONTROL_STATE.DISABLED);
		this.GetSprite<CLUILabel>("Label").NormalColor = CLUILabel.Enum_NormalColor.Cheng;
		
		GameObject.Find("KaiShiYouXiGroup").GetComponent<KaiShiYouXiGroupForFogin>().SetLabel(this.serverInfo);
	
		// Copies the selected server's status into the shared player state before the parent list
		// updates its buttons.
		GamePlayer.Instance.serverStatus=neta.status;
		((FuWuQi_List)uiParent).setBtnState();
		((FuWuQi_List)uiParent).setGo(this.gameObject);
		GameObject.Find("FuWuQi_Group").GetComponent<FuWuQi_Group>().SetUrl(url);
	}

	
	public void setInfo(UserManager.serverInfo netAnalysis)
	{
		serverInfo=netAnalysis;
		url = "http://" + netAnalysis.server_ip + ":" + netAnalysis.server_port;
		this.GetSprite<CLUILabel>("Label").Text = netAnalysis.name;
		ServerId = netAnalysis.id;
		neta=netAnalysis;
		if(netAnalysis.is_new==1)
		{
			this.GetSprite<UIButton>("Xin").transform.localScale=Vector3.one;
		}
	}
}
