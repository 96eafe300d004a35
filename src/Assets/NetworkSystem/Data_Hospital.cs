/**研究所*/
public class Data_Hospital
{
    /// <summary>
    /// Has the same set of members as Data_Barrack, Data_Farm and Data_House, only in a different
    /// order, yet it is its own class with no base type. A change to one of these classes does not
    /// carry over to the others.
    /// </summary>
    public Data_Hospital()
    {

    }

    /// <summary>
    /// The setter stores any int without a range check.
    /// </summary>
    private int _occupy_speed;
	public int occupy_speed
    {
        get { return _occupy_speed; }
        set { _occupy_speed = value; }
    }

	private int _occupy_steal;
	public int occupy_steal
    {
        get { return _occupy_steal; }
        set { _occupy_steal = value; }
    }

	private int _total_time;
	/// <summary>
	/// An int while finish_time and cd_time are doubles, so arithmetic that mixes them gives a
	/// double.
	/// </summary>
	public int total_time
    {
        get { return _total_time; }
        set { _total_time = value; }
    }

    /**天赋用户*/
    private int _userid;
    public int user_id
    {
        get { return _userid; }
        set { _userid = value; }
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

    /**药草数量*/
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
    /// Returned as set; the class never compares it with a government level.
    /// </summary>
    private int _needGovernmentLevel;
    public int needGovernmentLevel
    {
        get
        {
            return _needGovernmentLevel;
        }
        set
        {
            _needGovernmentLevel = value;
        }
    }

    /// <summary>
    /// Pass-through storage; nothing here deducts or checks the amount.
    /// </summary>
    private int _needCoin;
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
        /**粮草_剩余值*/
    private int _stealleft;
    /// <summary>
    /// Separate from occupy_steal; setting one does not change the other.
    /// </summary>
    public int steal_left
    {
        get { return _stealleft; }
        set { _stealleft = value; }
    }
}
