/*
 * Shows one incoming friend request and lets the player accept or refuse it. SetRecvMsg fills the
 * name label and keeps sender_id. A button press sends an accept or cancel request that carries
 * this row and the panel's current vertical page. On a flag of 1, the matching Recv handler
 * replaces the panel's reqList with the page the server returned and asks the panel to redraw. The
 * panel is reached by casting two uiParent steps up to UIForHaoYou, so this group must sit at
 * exactly that depth.
 */
using UnityEngine;
using System;

public class HaoYouRecv : CLUIGroup
{
	/// <summary>
	/// Id of the player who sent the request, copied in SetRecvMsg. The outgoing accept and cancel
	/// messages are built from this row.
	/// </summary>
	public int sender_id;
	protected override string sprites ()
	{
		return @"
		recvBtn,	    recvBtn,	    Button;
		recvStr,		recvStr,		Label;
		lookStr,		lookStr,		Label;
		refuseBtn,		refuseBtn,		Button;
		";
	}
	
	protected override string resources ()
	{
		return string.Empty;
	}
	
	public override void Initialize ()
	{
		base.Initialize ();
		InitButton ();
	}

	private void InitButton()
	{
		// Buttons call their handler by its name as a string, so renaming OnRefuse or OnRecv means
		// changing these strings too.
		GetSprite<UIButton> ("refuseBtn").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("refuseBtn").methodToInvoke = "OnRefuse";
		GetSprite<UIButton> ("recvBtn").scriptWithMethodToInvoke = this;
		GetSprite<UIButton> ("recvBtn").methodToInvoke = "OnRecv";
	}
	
	public void SetRecvMsg(NetHaoYou.Data_FriendReq setRecvMsg)
	{
		GetSprite<SpriteText>("recvStr").Text = setRecvMsg.name;
		sender_id = setRecvMsg.sender_id;
	}

	public void RecvFriendReqOk(NetHaoYou.FriendReqOk netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			((UIForHaoYou)uiParent.uiParent).reqList.RemoveRange(0, ((UIForHaoYou)uiParent.uiParent).reqList.Count);
			((UIForHaoYou)uiParent.uiParent).curPageV = netAnalysis.pageNo;
			((UIForHaoYou)uiParent.uiParent).totalPageV = netAnalysis.pageCount;
			for(int i = 0; i < netAnalysis.dataFriendReqList.Length; ++i)
			{
				((UIForHaoYou)uiParent.uiParent).reqList.Add(netAnalysis.dataFriendReqList[i]);
			}
			OnReview();
		}
		else
		{
			
		}
	}
	
	public void RecvFriendReqCancel(NetHaoYou.FriendReqCancel netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			((UIForHaoYou)uiParent.uiParent).reqList.RemoveRange(0, ((UIForHaoYou)uiParent.uiParent).reqList.Count);
			((UIForHaoYou)uiParent.uiParent).curPageV = netAnalysis.pageNo;
			((UIForHaoYou)uiParent.uiParent).totalPageV = netAnalysis.pageCount;
			for(int i = 0; i < netAnalysis.dataFriendReqList.Length; ++i)
			{
				((UIForHaoYou)uiParent.uiParent).reqList.Add(netAnalysis.dataFriendReqList[i]);
			}
			OnReview();
		}
		else
		{
			
		}
	}

	void OnReview()
	{
		((UIForHaoYou)uiParent.uiParent).SetReReqList();
	}

	void OnRecv()
	{
		((MainForMyCountry)gamelogic).SendMsg(new NetHaoYou.FriendReqOk(this, ((UIForHaoYou)uiParent.uiParent).curPageV));
	}

	void OnRefuse()
	{
		((MainForMyCountry)gamelogic).SendMsg(new NetHaoYou.FriendReqCancel(this, ((UIForHaoYou)uiParent.uiParent).curPageV));
	}
}
