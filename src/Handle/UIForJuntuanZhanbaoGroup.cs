/*
 * One battle report row. SetGroup keeps the guard, attacker and battle IDs, shows param as the
 * title and turns preTime seconds into an elapsed-time text. baifang visits the other side's
 * country, picking the attacker when the guard is the current user. huifang requests a replay of
 * battleId and, on success, flags GamePlayer and loads the Battle scene.
 */
using UnityEngine;

public class UIForJuntuanZhanbaoGroup : CLUIGroup
{	float send_time;
	float sendTrueTime;
	private int userID;
	private int otherID;
	private int attackid;
	private int battleId;
	private string[] _string;
	#region 继承实现
	
	protected override string sprites()
		{
			return @"
			baifang,		baifang,		Button;
			huifang,		huifang,		Button;
			shijian,		shijian,		Label;
			title,			title,			Label;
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
	
	#endregion
		
	void InitButton()
	{
		GetSprite<UIButton>("baifang").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("baifang").methodToInvoke = "OnBaifang";
		GetSprite<UIButton>("huifang").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("huifang").methodToInvoke = "OnHuifang";
		}
	
	
	void OnBaifang()
	{
		// A guard id of 0 only shows a message and loads no scene.
		if(otherID == 0)
		{GMLog.CreatGMLog("不允许访问自己家哦亲！",CLUILabel.Enum_NormalColor.Huang,0.2f);}
		else{
			LoadingData loadingData = new LoadingData();
			// When the current user was the guard, the attacker's country is visited instead.
			if(otherID == GamePlayer.Instance.users.id)
			{
				loadingData.msgList.Add(new NetFriend.friendVisit(attackid,0));
				}
			else{
			loadingData.msgList.Add(new NetFriend.friendVisit(otherID,0));
				}
				
			SencesContral.Instance.LoadSence("OtherCountry",loadingData); //switch country
			}
		}
	
	void OnHuifang()
	{
		gamelogic.SendMsg(new NetReplayBattle.replayBattle(this,battleId,4));
		}
		
	public void RecvNetJT_Replay(NetReplayBattle.replayBattle netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{
			// Both flags are set before LoadSence so the Battle scene starts with them already
			// true.
			GamePlayer.Instance.juntuanfight = true;
			GamePlayer.Instance.huifangJTFight = true;
			SencesContral.Instance.LoadSence("Battle",null, true);
		}
		else
		{
			GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang,0.2f);
			}
		}
				
	public void SetGroup (NetJunTuanZhengBa.logList Infro)
	{
		send_time = Infro.preTime;
		otherID = Infro.guardid;
		attackid = Infro.attackid;
		battleId = Infro.id;
		GetSprite<SpriteText>("title").Text = Infro.param.ToString();
		CheckTime();
		}
	
	/// <summary>
	/// Picks the largest unit that keeps the value in range: up to 60 seconds, up to 60 minutes, up
	/// to 24 hours, otherwise days, each floored. Example: 7300 is 121.7 minutes, past 60, so it
	/// becomes 2.03 hours, shown as 2. 90000 is 25 hours, which becomes 1 day.
	/// </summary>
	void CheckTime()
	
	{
		if(send_time <= 60)
		{
			sendTrueTime = send_time;
			sendTrueTime = Mathf.FloorToInt(sendTrueTime);
			GetSprite<SpriteText>("shijian").Text = sendTrueTime.ToString() +"秒前";
		}
		else if(send_time/60 <= 60)
		{
			sendTrueTime = send_time/60;
			sendTrueTime = Mathf.FloorToInt(sendTrueTime);
			GetSprite<SpriteText>("shijian").Text = sendTrueTime.ToString() +"分钟前";
		}
		else if(send_time/60/60 <= 24)
		{
			sendTrueTime = send_time/60/60;
			sendTrueTime = Mathf.FloorToInt(sendTrueTime);
			GetSprite<SpriteText>("shijian").Text = sendTrueTime.ToString() +"小时前";
		}
		else
		{
			sendTrueTime = send_time/60/60/24;
			sendTrueTime = Mathf.FloorToInt(sendTrueTime);
			GetSprite<SpriteText>("shijian").Text = sendTrueTime.ToString() +"天前";
		}
		}

}
