/**府邸值等数据*/
public class Data_Government
{
    /// <summary>
    /// Ints start at 0 and doubles at 0.0. The earlier members are auto-properties and the later
    /// ones use explicit backing fields; both kinds store and return values unchanged.
    /// </summary>
    public Data_Government()
    {
    }
    
    /**庇护状态*/
    public int protect_status { set; get; }
    
    /**庇护将领*/
    public int protect_gene{ set; get; }
    
    /**免费操作次数*/
    public int free_time_left { set; get; }
    
    /**状态截止时间*/
    public double protect_date { set; get; }
    
    /**他人抽税时间*/
    public double other_tax_time { set; get; }
    
    /**元宝操作次数*/
    public int gold_times{ set; get; }

    /**提前一天时间*/
    public double truce_end{ set; get; }

    /**天赋用户--出身*/
    private int _userid;
    /// <summary>
    /// Every member from here down keeps its own backing field, so none of them reads or writes an
    /// auto-property above.
    /// </summary>
    public int user_id
    {
        get { return _userid; }
        set { _userid = value; }
    }

    /**解锁所需玩家等级*/
    private int _needUserLevel;
    public int needUserLevel
    {
        get
        {
            return _needUserLevel;
        }
        set
        {
            _needUserLevel = value;
        }
    }

    /**赈灾最大次数*/
    private int _freeCoinMax;
    /// <summary>
    /// Only stored; the class never compares freeCoinTimes with this maximum, so the count can be
    /// set past it.
    /// </summary>
    public int freeCoinMax
    {
        get { return _freeCoinMax; }
        set { _freeCoinMax = value; }
    }

    /**纳贡最大次数*/
    private int _goldMax;
    /// <summary>
    /// Likewise never compared with goldTimes or gold_times inside the class.
    /// </summary>
    public int goldMax
    {
        get
        {
            return _goldMax;
        }
        set
        {
            _goldMax = value;
        }
    }

    /**纳贡次数*/
    private int _goldTimes;
    /// <summary>
    /// Has its own backing field, separate from the gold_times auto-property; writing one leaves
    /// the other unchanged, so a reader gets only what was written to that same property.
    /// </summary>
    public int goldTimes
    {
        get { return _goldTimes; }
        set { _goldTimes = value; }
    }

    /**赈灾次数*/
    private int _freeCoinTimes;
    /// <summary>
    /// Likewise separate from free_time_left; the two counters never sync.
    /// </summary>
    public int freeCoinTimes
    {
        get
        {
            return _freeCoinTimes;
        }
        set
        {
            _freeCoinTimes = value;
        }
    }

    /**等级*/
    private int _level;
    public int level
    {
        get
        {
            return _level;
        }
        set
        {
            _level = value;
        }
    }

    /**本级数量（收赋税数量）*/
    private int _curLevelCoin;
    /// <summary>
    /// curLevelCoin and nextLevelCoin are independent values; changing level does not recompute
    /// either.
    /// </summary>
    public int curLevelCoin
    {
        get
        {
            return _curLevelCoin;
        }
        set
        {
            _curLevelCoin = value;
        }
    }

    /**下级数量*/
    private int _nextLevelCoin;
    public int nextLevelCoin
    {
        get
        {
            return _nextLevelCoin;
        }
        set
        {
            _nextLevelCoin = value;
        }
    }

    /**下级花费*/
    private int _needCoin;
    /// <summary>
    /// Stored as given and never checked against any other member.
    /// </summary>
    public int needCoin
    {
        get
        {
            return _needCoin;
        }
        set
        {
            _needCoin = value;
        }
    }

    /**截止时间*/
    private double _finishtime;
    public double finish_time
    {
        get
        {
            return _finishtime;
        }
        set
        {
            _finishtime = value;
        }
    }

    /**CD时间*/
    private double _cdtime;
    public double cd_time
    {
        get
        {
            return _cdtime;
        }
        set
        {
            _cdtime = value;
        }
    }

    /**状态*/
    private int _status;
    public int status
    {
        get
        {
            return _status;
        }
        set
        {
            _status = value;
        }
    }

    /// <summary>
    /// Another independent int, separate from curLevelCoin and nextLevelCoin.
    /// </summary>
    private int _quantity;
    public int quantity
    {
        get
        {
            return _quantity;
        }
        set
        {
            _quantity = value;
        }
    }
}
