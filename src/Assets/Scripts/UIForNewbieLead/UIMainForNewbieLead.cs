/*
 * Sets up a top bar for the newbie guide in Awake, registering its widgets and showing VIP and
 * camp badges from the current player data. The badges are chosen once at initialization and are
 * not refreshed here.
 */
using UnityEngine;
public class UIMainForNewbieLead : CLUIBase {
	public UIMainForNewbieLead()
	{
	}

    private void Awake()
    {
        Initialize();
    }
	
	protected override string sprites()
	{
		return
		@"
		chongzi,			chongzi,		Button;
		touxiang,			touxiang,		Button;
		touxiangkuang,		touxiangkuang,	Button;
		yuanbao,			yuanbao,		Button;
		zhuangtai,			zhuangtai,		Button;
		jingyantiao,		jingyantiao,	ProgressBar;
		vipItem,			vipItem,		Item;
		zhenyingItem,		zhenyingItem,	Item;
		";
	}
	
	protected override string resources()
	{
		return
		@"
		";
	}
	public override void Initialize()
	{
        base.Initialize();
		InitItem();
	}
	private void InitItem()
	{
		GetSprite<CLUIItem>("vipItem").SetParent(this);
		GetSprite<CLUIItem>("vipItem").Initialize();
        // The key is "vip" plus the level, so vip_level 3 shows "vip3".
        GetSprite<VipItemForMyCountry>("vipItem").ShowSprite("vip" + GamePlayer.Instance.users.vip_level.ToString(), true);
		GetSprite<CLUIItem>("zhenyingItem").SetParent(this);
		GetSprite<CLUIItem>("zhenyingItem").Initialize();
        // Camp 1 shows "hu", and every other camp value shows "long".
        GetSprite<ZhenyingItemForMyCountry>("zhenyingItem").ShowSprite(GamePlayer.Instance.users.camp == 1 ? "hu" : "long", true);
	}
}
