/*
 * Lineup panel for one general. It shows the four troop counts from sol, lists the lineups one per
 * page, and sets the use, learn and arrow buttons for the lineup on screen. Lineups are numbered
 * from 1 by the server and indexed from 0 here, so requests send index + 1 and curLineUp is
 * compared with index + 1. The use and learn buttons both send UseLineup. A reply with needOpen
 * raises a confirm dialog whose OK calls OpenLineUp, and the OpenlineUp reply marks that lineup
 * open and refreshes the panel.
 */
using UnityEngine;

public class UIBuZhenGroupForWuJiangXinXi : CLUIGroup 
{
	protected override string sprites ()
	{
		return @"
		gongbingshu,	GongBing/ShuLiang,	Label;
		bubingshu,		BuBing/ShuLiang,	Label;
		qibingshu,		QiBing/ShuLiang,	Label;
		tezhongshu,		TeZhongBing/ShuLiang,	Label;
		shiyong,		shiyong,			Button;
		xuexi,			xuexizhenfa,		Button;
		ZhenFaList,		ZhenFaList,			List;
		you,			you,				Button;
		zuo,			zuo,				Button;
		Label,			Label,				Label;
		";
	}
	
	protected override string resources ()
	{
		return @"
		Confirm,	UIPrefabs/UIForConfirm,	Panel;
		";
	}
	public override void Initialize ()
	{
		base.Initialize();
		InitButton();
		GetSprite<BuZhenListForWuJiangXinXi>("ZhenFaList").SetParent(this);
		GetSprite<BuZhenListForWuJiangXinXi>("ZhenFaList").Initialize();
	}
	
	/// <summary>
	/// Lineups from the last SetBuZhenUI; SetLineUpButton and SetLineUpZuoYou read it at index.
	/// </summary>
	GeneralView.WarMethod[] lineUp;
	/// <summary>
	/// One-based number of the lineup in use, so 2 means lineUp[1].
	/// </summary>
	int curLineUp;
	void InitButton()
	{
		GetSprite<UIButton>("shiyong").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("shiyong").methodToInvoke = "OnShiYong";
		
		GetSprite<UIButton>("xuexi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("xuexi").methodToInvoke = "OnXueXi";
		
		GetSprite<UIButton>("zuo").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("zuo").methodToInvoke = "OnZuo";
		
		GetSprite<UIButton>("you").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("you").methodToInvoke = "OnYou";
	}
	
	public void SetBuZhenUI(GeneralView.SubClick1 netAnalysis)
	{
		// The sol order is qibingshu, bubingshu, gongbingshu, tezhongshu, and every reply handler
		// below uses the same order.
		GetSprite<SpriteText>("qibingshu").Text = netAnalysis.sol[0].ToString();
		GetSprite<SpriteText>("bubingshu").Text = netAnalysis.sol[1].ToString();
		GetSprite<SpriteText>("gongbingshu").Text = netAnalysis.sol[2].ToString();
		GetSprite<SpriteText>("tezhongshu").Text = netAnalysis.sol[3].ToString();
		lineUp = netAnalysis.lineUp;
		curLineUp = netAnalysis.curLineup;
		// When duty is 1 the list stays unfilled, both arrows hide and the label shows a notice;
		// otherwise the list is built and moved using curLineup.
		if (netAnalysis.duty != 1)
		{
			GetSprite<BuZhenListForWuJiangXinXi>("ZhenFaList").SetList(netAnalysis.lineUp);
			GetSprite<BuZhenListForWuJiangXinXi>("ZhenFaList").MoveTo(netAnalysis.curLineup);
		}
		else
		{
			GetSprite("zuo").transform.localScale = Vector3.zero;
			GetSprite("you").transform.localScale = Vector3.zero;
			GetSprite<SpriteText>("Label").Text = "武将正在驻防中，不能更改配置。";
		}
	}
	/// <summary>
	/// Zero-based page of the lineup on screen, set through BuZhenListForWuJiangXinXi.ScrollToPage.
	/// </summary>
	public int index;
	public void SetLineIndex(int _index)
	{
		index = _index;
		SetLineUpButton();
		SetLineUpZuoYou();
	}
	
	void SetLineUpButton()
	{
		// There are three cases. The lineup in use shows a disabled use button, a lineup with
		// lineup_iso 1 shows an enabled one, and any other shows the learn button instead. For
		// example, curLineUp 2 with index 1 takes the first case.
		if (curLineUp == index + 1)
		{
			GetSprite("shiyong").transform.localScale = Vector3.one;
			GetSprite("xuexi").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("shiyong").SetControlState( UIButton.CONTROL_STATE.DISABLED );
		}
		else if (lineUp[index].lineup_iso == 1)
		{
			GetSprite("shiyong").transform.localScale = Vector3.one;
			GetSprite("xuexi").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("shiyong").SetControlState( UIButton.CONTROL_STATE.NORMAL );
		}
		else
		{
			GetSprite("shiyong").transform.localScale = Vector3.zero;
			GetSprite("xuexi").transform.localScale = Vector3.one;
		}
	}
	void SetLineUpZuoYou()
	{
		// The first page hides left and the last page hides right; a list with one lineup takes
		// the first branch.
		if (index == 0)
		{
			GetSprite("zuo").transform.localScale = Vector3.zero;
			GetSprite("you").transform.localScale = Vector3.one;
		}
		else if (index == lineUp.Length - 1)
		{
			GetSprite("zuo").transform.localScale = Vector3.one;
			GetSprite("you").transform.localScale = Vector3.zero;
		}
		else
		{
			GetSprite("zuo").transform.localScale = Vector3.one;
			GetSprite("you").transform.localScale = Vector3.one;
		}
	}
	
	public void RecvGeneralView_UseLineup(GeneralView.UseLineup netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			if (netAnalysis.needOpen)
			{
				// Lineup not yet open, so ask for confirmation. The price is in coin if needCoin
				// is nonzero, else in gold if needGold is nonzero, else free.
				Load<KaiQiZhenFaConfirm>("Confirm");
				GetSprite<KaiQiZhenFaConfirm>("Confirm").Initialize();
				if (netAnalysis.needCoin != 0)
				{
					GetSprite<KaiQiZhenFaConfirm>("Confirm").SetLabel("是否要花费" + netAnalysis.needCoin + "铜币学习该阵法");
				}
				else if (netAnalysis.needGold != 0)
				{
					GetSprite<KaiQiZhenFaConfirm>("Confirm").SetLabel("是否要花费" + netAnalysis.needGold + "元宝学习该阵法");
				}
				else
				{
					GetSprite<KaiQiZhenFaConfirm>("Confirm").SetLabel("是否免费学习该阵法");
				}
			}
			else
			{
				// Lineup switched: store the new current number, refresh the counts and show the
				// use button disabled, as SetLineUpButton does for the lineup in use.
				curLineUp = netAnalysis.curLineup;
				GetSprite<SpriteText>("qibingshu").Text = netAnalysis.sol[0].ToString();
				GetSprite<SpriteText>("bubingshu").Text = netAnalysis.sol[1].ToString();
				GetSprite<SpriteText>("gongbingshu").Text = netAnalysis.sol[2].ToString();
				GetSprite<SpriteText>("tezhongshu").Text = netAnalysis.sol[3].ToString();
				GetSprite("shiyong").transform.localScale = Vector3.one;
				GetSprite("xuexi").transform.localScale = Vector3.zero;
				GetSprite<UIButton>("shiyong").SetControlState( UIButton.CONTROL_STATE.DISABLED );
			}
		}
		else
		{
			
		}
	}
	
	public void RecvGeneralView_OpenLineup(GeneralView.OpenlineUp netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			curLineUp = netAnalysis.curLineup;
			// The reply carries the balances after payment, and these replace the cached ones.
			GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
			GamePlayer.Instance.users.gold_num = netAnalysis.curGold;
			GetSprite<SpriteText>("qibingshu").Text = netAnalysis.sol[0].ToString();
			GetSprite<SpriteText>("bubingshu").Text = netAnalysis.sol[1].ToString();
			GetSprite<SpriteText>("gongbingshu").Text = netAnalysis.sol[2].ToString();
			GetSprite<SpriteText>("tezhongshu").Text = netAnalysis.sol[3].ToString();
			GetSprite("shiyong").transform.localScale = Vector3.one;
			GetSprite("xuexi").transform.localScale = Vector3.zero;
			GetSprite<UIButton>("shiyong").SetControlState( UIButton.CONTROL_STATE.DISABLED );
			// curLineup is one-based, so lineup 3 maps to the card named zhenfaGroup2 built by
			// SetList.
			ZhenFaGroupForBuZhenList zhenFaGroup = GetSprite<BuZhenListForWuJiangXinXi>("ZhenFaList").
				GetSprite<ZhenFaGroupForBuZhenList>("zhenfaGroup" + (netAnalysis.curLineup - 1));
			// Setting lineup_iso on the stored WarMethod and re-rendering hides its chuo marker;
			// UpdateCamera then refreshes the list.
			zhenFaGroup.zhenfa.lineup_iso = 1;
			zhenFaGroup.SetZhenfaGroup(zhenFaGroup.zhenfa);
			GetSprite<BuZhenListForWuJiangXinXi>("ZhenFaList").UpdateCamera();
		}
		else
		{
			GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}
	
	void OnShiYong()
	{
		// The general id comes from the UIForWuJiangXinXi three parent levels up.
		gamelogic.SendMsg(new GeneralView.UseLineup(this, 
			(uiParent.uiParent.uiParent as UIForWuJiangXinXi).general.id, index + 1));
	}
	void OnXueXi()
	{
		// Sends the same UseLineup request as OnShiYong; a reply with needOpen then leads to the
		// confirm dialog.
		gamelogic.SendMsg(new GeneralView.UseLineup(this, 
			(uiParent.uiParent.uiParent as UIForWuJiangXinXi).general.id, index + 1));
	}
	
	public void OpenLineUp()
	{
		// Called from KaiQiZhenFaConfirm after the user confirms; index still refers to the lineup
		// on screen.
		gamelogic.SendMsg(new GeneralView.OpenlineUp(this, 
			(uiParent.uiParent.uiParent as UIForWuJiangXinXi).general.id, index + 1));
	}
	void OnZuo()
	{
		GetSprite<BuZhenListForWuJiangXinXi>("ZhenFaList").OnZuo();
	}
	void OnYou()
	{
		GetSprite<BuZhenListForWuJiangXinXi>("ZhenFaList").OnYou();
	}
}
