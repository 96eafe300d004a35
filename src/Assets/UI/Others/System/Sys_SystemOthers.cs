/**军营和城墙数据*/
public class Sys_Barrack
{
    /// <summary>
    /// Empty constructor, so every property starts at 0. Each instance holds one barrack level's
    /// upgrade costs plus conquest yields for the level groups 1, 2, 4, 5, 10 and 30 only. There
    /// are no other suffixes, so a level such as 3 has no coin_3, pop_3 or cons_3 here. The same
    /// suffix set and the closing avail appear in the other three Sys_ classes, and the class never
    /// applies avail to time_need.
    /// </summary>
    public Sys_Barrack()
    {
    }
    
    /**军营等级*/
    public int level { set; get; }
    
    /**军营升级需要铜钱*/
    public int coin { set; get; }
    
    /**军营升级需要元宝*/
    public int gold { set; get; }
    
    /**军营升级需要玩家等级*/
    public int level_need { set; get; }
    
    /**军营升级需要时间*/
    public int time_need { set; get; }
    
    /**1-5级征服的铜钱*/
    public int coin_5 { set; get; }
    
    /**1-5级征服的人口*/
    public int pop_5 { set; get; }
    
    /**1-5级征服的耗损值*/
    public int cons_5 { set; get; }
    
    /**1-30级征服的铜钱*/
    public int coin_30 { set; get; }
    
    /**1-30级征服的人口*/
    public int pop_30 { set; get; }
    
    /**1-30级征服的耗损值*/
    public int cons_30 { set; get; }
    
    /**1级征服的铜钱*/
    public int coin_1 { set; get; }
    
    /**1级征服的人口*/
    public int pop_1 { set; get; }
    
    /**1级征服的耗损值*/
    public int cons_1 { set; get; }
    
    /**2级征服的铜钱*/
    public int coin_2 { set; get; }
    
    /**2级征服的人口*/
    public int pop_2 { set; get; }
    
    /**2级征服的耗损值*/
    public int cons_2 { set; get; }
    
    /**4级征服的铜钱*/
    public int coin_4 { set; get; }
    
    /**4级征服的人口*/
    public int pop_4 { set; get; }
    
    /**4级征服的耗损值*/
    public int cons_4 { set; get; }
    
    /**10级征服的铜钱*/
    public int coin_10 { set; get; }
    
    /**10级征服的人口*/
    public int pop_10 { set; get; }
    
    /**10级征服的耗损值*/
    public int cons_10 { set; get; }
    
    /**每级减少时间1,时间以秒为单位*/
    public int avail { set; get; }
}

/**农田、粮仓、医院数据*/
public class Sys_Farm
{
    /// <summary>
    /// Same layout as Sys_Barrack, with food_N in place of pop_N. It is an independent type, so a
    /// Sys_Barrack cannot be passed where a Sys_Farm is expected. Yields exist only for suffixes 1,
    /// 2, 4, 5, 10 and 30; a level-10 lookup reads coin_10, food_10 and cons_10. Every value starts
    /// at 0, and nothing here subtracts avail from time_need.
    /// </summary>
    public Sys_Farm()
    {
    }
    
    /**等级*/
    public int level { set; get; }
    
    /**升级需要铜钱*/
    public int coin { set; get; }
    
    /**升级需要元宝*/
    public int gold { set; get; }
    
    /**升级需要玩家等级*/
    public int level_need { set; get; }
    
    /**升级需要时间*/
    public int time_need { set; get; }
    
    /**1-5级征服的铜钱*/
    public int coin_5 { set; get; }
    
    /**1-5级征服的粮食*/
    public int food_5 { set; get; }
    
    /**1-5级征服的耗损值*/
    public int cons_5 { set; get; }
    
    /**1-30级征服的铜钱*/
    public int coin_30 { set; get; }
    
    /**1-30级征服的粮食*/
    public int food_30 { set; get; }
    
    /**1-30级征服的耗损值*/
    public int cons_30 { set; get; }
    
    /**1级征服的铜钱*/
    public int coin_1 { set; get; }
    
    /**1级征服的粮食*/
    public int food_1 { set; get; }
    
    /**1级征服的耗损值*/
    public int cons_1 { set; get; }
    
    /**2级征服的铜钱*/
    public int coin_2 { set; get; }
    
    /**2级征服的粮食*/
    public int food_2 { set; get; }
    
    /**2级征服的耗损值*/
    public int cons_2 { set; get; }
    
    /**4级征服的铜钱*/
    public int coin_4 { set; get; }
    
    /**4级征服的粮食*/
    public int food_4 { set; get; }
    
    /**4级征服的耗损值*/
    public int cons_4 { set; get; }
    
    /**10级征服的铜钱*/
    public int coin_10 { set; get; }
    
    /**10级征服的粮食*/
    public int food_10 { set; get; }
    
    /**10级征服的耗损值*/
    public int cons_10 { set; get; }
    
    /**每级减少时间1,时间以秒为单位*/
    public int avail { set; get; }
}

/**医院数据*/
public class Sys_Hospital
{
    /// <summary>
    /// Mirrors Sys_Farm, with crue_N where Sys_Farm has food_N, while coin_N and cons_N keep the
    /// same names. Code that reads both types must map the differing names; for level 30 that means
    /// coin_30, crue_30 and cons_30 here against coin_30, food_30 and cons_30 there. All values
    /// start at 0.
    /// </summary>
    public Sys_Hospital()
    {
    }
    
    /**等级*/
    public int level { set; get; }
    
    /**升级需要铜钱*/
    public int coin { set; get; }
    
    /**升级需要元宝*/
    public int gold { set; get; }
    
    /**升级需要玩家等级*/
    public int level_need { set; get; }
    
    /**升级需要时间*/
    public int time_need { set; get; }
    
    /**1-5级征服的铜钱*/
    public int coin_5 { set; get; }
    
    /**1-5级征服的药草*/
    public int crue_5 { set; get; }
    
    /**1-5级征服的耗损值*/
    public int cons_5 { set; get; }
    
    /**1-30级征服的铜钱*/
    public int coin_30 { set; get; }
    
    /**1-30级征服的药草*/
    public int crue_30 { set; get; }
    
    /**1-30级征服的耗损值*/
    public int cons_30 { set; get; }
    
    /**1级征服的铜钱*/
    public int coin_1 { set; get; }
    
    /**1级征服的药草*/
    public int crue_1 { set; get; }
    
    /**1级征服的耗损值*/
    public int cons_1 { set; get; }
    
    /**2级征服的铜钱*/
    public int coin_2 { set; get; }
    
    /**2级征服的药草*/
    public int crue_2 { set; get; }
    
    /**2级征服的耗损值*/
    public int cons_2 { set; get; }
    
    /**4级征服的铜钱*/
    public int coin_4 { set; get; }
    
    /**4级征服的药草*/
    public int crue_4 { set; get; }
    
    /**4级征服的耗损值*/
    public int cons_4 { set; get; }
    
    /**10级征服的铜钱*/
    public int coin_10 { set; get; }
    
    /**10级征服的药草*/
    public int crue_10 { set; get; }
    
    /**10级征服的耗损值*/
    public int cons_10 { set; get; }
    
    /**每级减少时间1,时间以秒为单位*/
    public int avail { set; get; }
}

/**住房数据*/
public class Sys_House
{
    /// <summary>
    /// Unlike the other three classes, it has no coin_N fields. Its per-group values are food_N,
    /// pop_N and cons_N, so coin here is only the upgrade cost. All values start at 0, so an
    /// instance that nothing has filled reports zero cost, zero time, zero yield and an avail of 0.
    /// </summary>
    public Sys_House()
    {
    }
    
    /**等级*/
    public int level { set; get; }
    
    /**升级需要铜钱*/
    public int coin { set; get; }
    
    /**升级需要元宝*/
    public int gold { set; get; }
    
    /**升级需要玩家等级*/
    public int level_need { set; get; }
    
    /**升级需要时间*/
    public int time_need { set; get; }
    
    /**1-5级征收的粮草*/
    public int food_5 { set; get; }
    
    /**1-5级征收的人口*/
    public int pop_5 { set; get; }
    
    /**1-5级征收的耗损值*/
    public int cons_5 { set; get; }
    
    /**1-30级征收的粮草*/
    public int food_30 { set; get; }
    
    /**1-30级征收的人口*/
    public int pop_30 { set; get; }
    
    /**1-30级征收的耗损值*/
    public int cons_30 { set; get; }
    
    /**1级征收的粮草*/
    public int food_1 { set; get; }
    
    /**1级征收的人口*/
    public int pop_1 { set; get; }
    
    /**1级征收的耗损值*/
    public int cons_1 { set; get; }
    
    /**2级征收的粮草*/
    public int food_2 { set; get; }
    
    /**2级征收的人口*/
    public int pop_2 { set; get; }
    
    /**2级征收的耗损值*/
    public int cons_2 { set; get; }
    
    /**4级征收的粮草*/
    public int food_4 { set; get; }
    
    /**4级征收的人口*/
    public int pop_4 { set; get; }
    
    /**4级征收的耗损值*/
    public int cons_4 { set; get; }
    
    /**10级征收的粮草*/
    public int food_10 { set; get; }
    
    /**10级征收的人口*/
    public int pop_10 { set; get; }
    
    /**10级征收的耗损值*/
    public int cons_10 { set; get; }
    
    /**每级减少时间1,时间以秒为单位*/
    public int avail { set; get; }
}
