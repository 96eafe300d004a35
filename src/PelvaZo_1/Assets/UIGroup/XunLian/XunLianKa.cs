/*
 * One training card in XunLianList. SetXunLianKa fills the time, population, coin and count labels
 * from the Sys_Barrack tier that matches index 1 to 6, and may show a coin or soldier marker based
 * on addKind. The training button sends Barrack.AddNormal with this card. A reply with flag 1
 * updates the player's coin, population, barrack timer and status, then refreshes the main labels
 * and closes the owning UIForBarrack.
 */
using UnityEngine;

public class XunLianKa : CLUIGroup
{
	/// <summary>
	/// Tier index 1 to 6 stored by SetXunLianKa so it stays on the card after setup.
	/// </summary>
	public int xunLianIndex;

	protected override string sprites()
	{
		return @"
		shijian,		shijian, 		Label;
		renkou,		  	renkou,			Label;
		xunlianshuliang,	xunlianshuliang,	Label;
		coin,			coin,			Label;
		tubiao,			tubiao,			Button;
		xunlian,		xunlian,		Button;
		coinstate,		coinstate,		Button;
		solstate,		solstate,		Button;
		";
	}

	protected override string resources()
	{
		return string.Empty;
	}

	public override void Initialize()
	{
		base.Initialize();

		GetSprite<UIButton>("xunlian").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("xunlian").methodToInvoke = "OnXunLian";
	}

	public void SetXunLianKa(Sys_Barrack s_barrack, int index, int addKind)
	{
		xunLianIndex = index;

		// The index selects the field suffix: 1→_5, 2→_30, 3→_1, 4→_2, 5→_4, 6→_10, matching the 5
		// min, 30 min, 1 h, 2 h, 4 h and 10 h texts. Any other index leaves the labels as they
		// are.
		switch(index)
		{
		case 1:
			GetSprite<SpriteText>("shijian").Text = "时间：5分钟";
			GetSprite<SpriteText>("renkou").Text = "人口：" + s_barrack.pop_5;
			GetSprite<SpriteText>("coin").Text = "铜钱：" + s_barrack.coin_5;
			GetSprite<SpriteText>("xunlianshuliang").Text = "训练数量：" + s_barrack.cons_5;

			// In every case a marker appears only when addKind < 2×index. An even addKind shows
			// coinstate and an odd one shows solstate. For example, at index 3, addKind 5 is below
			// 6 and odd, so solstate shows; addKind 6 shows nothing. Markers are only ever shown
			// here, never hidden.
			if(addKind < 2)
			{
				if(addKind%2 == 0)
				{
					GetSprite<UIButton>("coinstate").transform.localScale = Vector3.one;
				}
				else
				{
					GetSprite<UIButton>("solstate").transform.localScale = Vector3.one;
				}
			}
		break;
		case 2:
			GetSprite<SpriteText>("shijian").Text = "时间： 30分钟";
			GetSprite<SpriteText>("renkou").Text = "人口：" + s_barrack.pop_30;
			GetSprite<SpriteText>("coin").Text = "铜钱：" + s_barrack.coin_30;
			GetSprite<SpriteText>("xunlianshuliang").Text = "训练数量：" + s_barrack.cons_30;

			if(addKind < 4)
			{
				if(addKind%2 == 0)
				{
					GetSprite<UIButton>("coinstate").transform.localScale = Vector3.one;
				}
				else
				{
					GetSprite<UIButton>("solstate").transform.localScale = Vector3.one;
				}
			}
		break;
		case 3:
			GetSprite<SpriteText>("shijian").Text = "时间： 1小时";
			GetSprite<SpriteText>("renkou").Text = "人口：" + s_barrack.pop_1;
			GetSprite<SpriteText>("coin").Text = "铜钱：" + s_barrack.coin_1;
			GetSprite<SpriteText>("xunlianshuliang").Text = "训练数量：" + s_barrack.cons_1;

			if(addKind < 6)
			{
				if(addKind%2 == 0)
				{
					GetSprite<UIButton>("coinstate").transform.localScale = Vector3.one;
				}
				else
				{
					GetSprite<UIButton>("solstate").transform.localScale = Vector3.one;
				}
			}
		break;
		case 4:
			GetSprite<SpriteText>("shijian").Text = "时间： 2小时";
			GetSprite<SpriteText>("renkou").Text = "人口：" + s_barrack.pop_2;
			GetSprite<SpriteText>("coin").Text = "铜钱：" + s_barrack.coin_2;
			GetSprite<SpriteText>("xunlianshuliang").Text = "训练数量：" + s_barrack.cons_2;

			if(addKind < 8)
			{
				if(addKind%2 == 0)
				{
					GetSprite<UIButton>("coinstate").transform.localScale = Vector3.one;
				}
				else
				{
					GetSprite<UIButton>("solstate").transform.localScale = Vector3.one;
				}
			}
		break;
		case 5:
			GetSprite<SpriteText>("shijian").Text = "时间： 4小时";
			GetSprite<SpriteText>("renkou").Text = "人口：" + s_barrack.pop_4;
			GetSprite<SpriteText>("coin").Text = "铜钱：" + s_barrack.coin_4;
			GetSprite<SpriteText>("xunlianshuliang").Text = "训练数量：" + s_barrack.cons_4;

			if(addKind < 10)
			{
				if(addKind%2 == 0)
				{
					GetSprite<UIButton>("coinstate").transform.localScale = Vector3.one;
				}
				else
				{
					GetSprite<UIButton>("solstate").transform.localScale = Vector3.one;
				}
			}
		break;
		case 6:
			GetSprite<SpriteText>("shijian").Text = "时间： 10小时";
			GetSprite<SpriteText>("renkou").Text = "人口：" + s_barrack.pop_10;
			GetSprite<SpriteText>("coin").Text = "铜钱：" + s_barrack.coin_10;
			GetSprite<SpriteText>("xunlianshuliang").Text = "训练数量：" + s_barrack.cons_10;

			if(addKind < 12)
			{
				if(addKind%2 == 0)
				{
					GetSprite<UIButton>("coinstate").transform.localScale = Vector3.one;
				}
				else
				{
					GetSprite<UIButton>("solstate").transform.localScale = Vector3.one;
				}
			}
		break;
		}
	}

	public void RecvAddNormal(Barrack.AddNormal netAnalysis)
	{
		if(netAnalysis.flag == 1)
		{
			GamePlayer.Instance.users.coin_num = netAnalysis.curCoin;
			GamePlayer.Instance.users.pop_num = netAnalysis.curPop;
			// finish_time becomes an absolute end time. Status 0 becomes 2 (training), and any
			// other value becomes 3.
			GamePlayer.Instance.barrack.finish_time = netAnalysis.addTime + Time.realtimeSinceStartup;

			if(GamePlayer.Instance.barrack.status == 0)
			{
				GamePlayer.Instance.barrack.status = 2;
			}
			else
			{
				GamePlayer.Instance.barrack.status = 3;
			}

			// After the labels refresh, the panel is closed by walking four uiParent levels up to
			// the UIForBarrack.
			GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();

			((UIForBarrack)uiParent.uiParent.uiParent.uiParent).PClose();
		}
		else
		{
			// A flag other than 1 logs a notice that the requirements are not met, and changes
			// nothing else.
			GMLog.CreatGMLog("需求不足，无法进行操作!", CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}

	/// <summary>
	/// Sends the training request with this card passed in. The reply arrives in RecvAddNormal.
	/// </summary>
	private void OnXunLian()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");

		((MainForMyCountry)gamelogic).SendMsg(new Barrack.AddNormal(this));
	}
}
