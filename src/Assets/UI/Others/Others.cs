/// <summary>
/// Holds a snapshot of a viewed player's profile and city: identity and rank, each building's level
/// and status, countdown times, battle results and assorted counters, all as auto-properties or
/// fields with no behaviour. The constructor gives only ten of the string properties an
/// empty-string default, and everything else starts at the language default. Times here are floats
/// while the Data_* classes use doubles, so copying a value across needs an explicit cast that can
/// lose precision.
/// </summary>
public class Others
{
    /// <summary>
    /// The ten strings set below read as "" rather than null until assigned. lineupName is not
    /// among them and starts as null, while the ints start at 0, the floats at 0f and the bools at
    /// false.
    /// </summary>
    public Others()
    {
        OccupiedName = string.Empty;
        OccupiedHead = string.Empty;
        OccupiedCamp = string.Empty;
        name = string.Empty;
        officerName = string.Empty;
        generalName = string.Empty;
        generalHead = string.Empty;
        jinengName = string.Empty;
        // The documented values are numbers, but this is a string, so comparing it with an int
        // needs a parse or a string literal such as "1".
        jinenglcon = string.Empty;
        OtherHead = string.Empty;
    }

    /**心情数值*/
    public int heartnum { get; set; }

    /**心情增长次数*/
    public int heartAddCount { get; set; }

    /**OccupiedName*/
    public string OccupiedName { get; set; }
    
    /**OccupiedHead*/
    public string OccupiedHead { get; set; }
    
    /**OccupiedCamp*/
    public string OccupiedCamp { get; set; }

    /**被查看天赋用户的userName*/
    public string name { get; set; }

    /**等级*/
    public int level { get; set; }

    /**阵营:0魏1蜀2吴*/
    public int camp { get; set; }

    /**玩家官职*/
    public string officerName { get; set; }

    /**经验*/
    public float exp { get; set; }

    /**升级所需经验*/
    public float exp_need { get; set; }

    /**vip等级*/
    public int vip_level { get; set; }

    /**庇护状态*/
    public int government_Protect_status { get; set; }

    /**军营等级*/
    public int barrack_level { get; set; }

    /**军营状态*/
    public int barrack_status { get; set; }

    /**城墙等级*/
    public int wall_level { get; set; }

    /**城墙状态*/
    public int wall_status { get; set; }

    /**农田等级*/
    public int farm_level { get; set; }

    /**农田状态*/
    public int farm_status { get; set; }

    /**粮仓等级*/
    public int house_level { get; set; }

    /**粮仓状态*/
    public int house_status { get; set; }

    /**箭塔等级*/
    public int arrowtower_level { get; set; }

    /**箭塔状态*/
    public int arrowtower_status { get; set; }

    /**医院等级*/
    public int hospital_level { get; set; }

    /**医院状态*/
    public int hospital_status { get; set; }

    /**府邸等级*/
    public int government_level { get; set; }

    /**庇护将领ID*/
    public int GeneralId { get; set; }

    /**庇护将领后期需要修改成PathId*/
    public int generalPath { get; set; }

    /**被查看天赋用户的户主的GeneralName*/
    public string generalName { get; set; }

    /**粮仓倒计时时间*/
    public float houseFinishTime { get; set; }

    /**农田倒计时时间*/
    public float farmFinishTime { get; set; }

    /**兵营倒计时时间*/
    public float barrackFinishTime { get; set; }

    /**医院倒计时时间*/
    public float hospitalFinishTime { get; set; }

    /**被查看天赋用户的户主GeneralName头像*/
    public string generalHead { get; set; }

    /**被查看天赋用户的ID*/
    public int id { get; set; }
    
    /**截止时间*/
    public float truceEnd { get; set; }
    
    /**被占领的天赋用户的ID*/
    public int OccuPiedId { get; set; }
    
    /**是否是自身被占领，0和1*/
    public int MyOccuPied { get; set; }
    
    /**倒计时时间*/
    public float remainTime { get; set; }
    
    /**胜负，0：0胜1负*/
    public int winType { get; set; }
    
    /**被查看天赋用户的玩家XP（玩家经验）*/
    public int userExp { get; set; }
    
    /**死亡人数*/
    public int deadSol { get; set; }
    
    /**伤兵人数*/
    public int injuredSol { get; set; }
    
    /**城墙守护度*/
    public int winDegree { get; set; }
    
    /**玩家府邸ID（Government_ID）*/
    public int GovernmentId { get; set; }
    
    /**vip限制次数*/
    public int goldtime { get; set; }
    
    /**添加赈灾的最大次数*/
    public int freeCoinMax { get; set; }
    
    /**赈灾次数*/
    public int freeCoinTimes { get; set; }
    
    /**住房倒计时时间*/
    public float zhufangremainTime { get; set; }
    
    /**府邸倒计时时间*/
    public float time { get; set; }
    
    /**剩余抽税次数*/
    public int shuishouLeft { get; set; }
    
    /**被查看天赋用户的抽税的截止时间*/
    public float shuishouTime { get; set; }
    
    /**每级应收数量*/
    public int quantity { get; set; }
    
    /**每级花费的元宝数*/
    public int needGold { get; set; }
    
    /**军营的防护状态，1：已防护 2：征服中 3：已占领 4：ok 5：征服冷却*/
    public int missionStatus { get; set; }//防护状态
    
    /**城墙的防护状态，1：已防护 2：征服中  3：已占领 4：ok 5：征服冷却*/
    public int cmStatus { get; set; }//防护状态
    
    /**mark为1时为和平盟约*/
    public int mark { get; set; }
    
    /**goldmax为限购次数*/
    public int goldMax { get; set; }

    /**阵容名字*/
    public string lineupName { get; set; }

    /**技能名字*/
    public string jinengName { get; set; }

    /**技能来源城 1：魏 2：蜀 3：吴*/
    public string jinenglcon { get; set; }

    /**显示下一张情侣头*/
    public int friendNextTail { get; set; }

    /**显示下一张头像*/
    public int friendNextHead { get; set; }

    /**判断是属性还是情侣,1:属性 2:情侣*/
    public int tx { get; set; }

    /**被抽水收人次数*/
    public int ShuiShouCoin { get; set; }

    /// <summary>
    /// A public field rather than a property, so reflection over properties skips it; it starts as
    /// false, as IsFight does.
    /// </summary>
    public bool IsYBJiaShou;

    public bool IsFight;

    /// <summary>
    /// One of the strings the constructor sets to ""; its setter can still store null.
    /// </summary>
    public string OtherHead { get; set; }
}
