/*
 * Hosts three slots for a general's lineup, skill and equipment views. Each SetX method sends a
 * request and remembers the id. On flag 1 the matching Recv handler refreshes the parent's
 * WuJiangKa card, shows that slot, initializes and positions its panel when Load returns true,
 * then fills the panel from the reply. The lineup reply can instead redirect to the equipment
 * request when its check field is 1.
 */
using UnityEngine;

public class ItemForWuJiangXinXi : CLUIItem 
{
	protected override string sprites ()
	{
		return @"
		buzhen,		buzhen,		Group;
		jineng,		jineng,		Group;
		zhuangbei,	zhuangbei,	Group;
		";
	}
	protected override string resources ()
	{
		return string.Empty;
	}
	public override void Initialize ()
	{
		base.Initialize ();
		GetSprite<CLUIGroup>("buzhen").SetParent(this);
		GetSprite<CLUIGroup>("jineng").SetParent(this);
		GetSprite<CLUIGroup>("zhuangbei").SetParent(this);
		GetSprite<CLUIGroup>("buzhen").Initialize();
		GetSprite<CLUIGroup>("jineng").Initialize();
		GetSprite<CLUIGroup>("zhuangbei").Initialize();
	}
	
	/// <summary>
	/// Id from the most recent request by any of the three setters; the lineup reply reuses it to
	/// switch to the equipment request.
	/// </summary>
	public int gid;
	public void SetJiNeng(int id)
	{
		gamelogic.SendMsg(new GeneralView.SubClick3(this, id));
		gid = id;
	}
	public void SetZhuangBei(int id)
	{
		gamelogic.SendMsg(new GeneralView.SubClick2(this, id));
		gid = id;
	}
	public void SetBuZhen(int id)
	{
		gamelogic.SendMsg(new GeneralView.SubClick1(this, id));
		gid = id;
	}
	
	public void RecvGeneralView_SubClick1(GeneralView.SubClick1 netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			uiParent.GetSprite<WuJiangKaForWuJiangXinXi>("WuJiangKa").SetWuJiangKa(netAnalysis.general);
			ShowSprite("buzhen");
			if (netAnalysis.check != 1)
			{
				// Initialization and placement run only when Load returns true; otherwise the
				// buzhenUI already present is refilled as it is.
				if (GetSprite<CLUIGroup>("buzhen").Load("buzhenUI"))
				{
					GetSprite<CLUIGroup>("buzhen").GetSprite<CLUIGroup>("buzhenUI").Initialize();
					// The panel takes this item's x and y, and a z 10 less than the slot's.
					GetSprite<CLUIGroup>("buzhen").GetSprite<CLUIGroup>("buzhenUI").transform.position =
						new Vector3(transform.position.x, transform.position.y, 
							GetSprite<CLUIGroup>("buzhen").transform.position.z - 10);
				}
				GetSprite<CLUIGroup>("buzhen").GetSprite<UIBuZhenGroupForWuJiangXinXi>("buzhenUI").SetBuZhenUI(netAnalysis);
			}
			else
			{
				// With check 1 the parent's buzhen sprite is collapsed to zero scale, and the
				// equipment view for the same id is requested instead.
				uiParent.GetSprite("buzhen").transform.localScale = Vector3.zero;
				SetZhuangBei(gid);
			}
		}
		else
		{
			// Any flag other than 1 only logs a message.
			GMLog.CreatGMLog("武将信息读取错误。", CLUILabel.Enum_NormalColor.Huang, 0.2f);
		}
	}
	public void RecvGeneralView_SubClick2(GeneralView.SubClick2 netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			uiParent.GetSprite<WuJiangKaForWuJiangXinXi>("WuJiangKa").SetWuJiangKa(netAnalysis.general);
			ShowSprite("zhuangbei");
			// Same pattern as the lineup view: initialize and place only when Load returns true,
			// then always refill.
			if (GetSprite<CLUIGroup>("zhuangbei").Load("zhuangbeiUI"))
			{
				GetSprite<CLUIGroup>("zhuangbei").GetSprite<CLUIGroup>("zhuangbeiUI").Initialize();
				GetSprite<CLUIGroup>("zhuangbei").GetSprite<CLUIGroup>("zhuangbeiUI").transform.position =
					new Vector3(transform.position.x, transform.position.y, 
						GetSprite<CLUIGroup>("zhuangbei").transform.position.z - 10);
			}
			GetSprite<CLUIGroup>("zhuangbei").GetSprite<UIZhuangbeiGroupForWuJiangXinXi>("zhuangbeiUI").SetZhuangBeiUI(netAnalysis);
		}
		else
		{
			
		}
	}
	public void RecvGeneralView_SubClick3(GeneralView.SubClick3 netAnalysis)
	{
		if (netAnalysis.flag == 1)
		{
			uiParent.GetSprite<WuJiangKaForWuJiangXinXi>("WuJiangKa").SetWuJiangKa(netAnalysis.general);
			ShowSprite("jineng");
			// Same load, place and refill pattern for the skill panel.
			if (GetSprite<CLUIGroup>("jineng").Load("jinengUI"))
			{
				GetSprite<CLUIGroup>("jineng").GetSprite<CLUIGroup>("jinengUI").Initialize();
				GetSprite<CLUIGroup>("jineng").GetSprite<CLUIGroup>("jinengUI").transform.position =
					new Vector3(transform.position.x, transform.position.y, 
						GetSprite<CLUIGroup>("jineng").transform.position.z - 10);
			}
			GetSprite<CLUIGroup>("jineng").GetSprite<UIJiNengGroupForWuJiangXinXi>("jinengUI").SetJiNengUI(netAnalysis);
		}
		else
		{
			
		}
	}
}
