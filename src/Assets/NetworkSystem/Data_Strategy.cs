/**谋略*/
public class Data_Strategy
{
    /// <summary>
    /// Leaves every field at zero, so a new object reads kind 0 and status 0, with a cd_time of
    /// 0.0.
    /// </summary>
    public Data_Strategy()
    {

    }

    /**剩余时间*/
    private double _cdtime;
    public double cd_time
    {
        get { return _cdtime; }
        set { _cdtime = value; }
    }

    /**0可点击铜钱或元宝，1只能选择元宝*/
    private int _kind;
    /// <summary>
    /// The setter accepts any int, not only 0 or 1.
    /// </summary>
    public int kind
    {
        get { return _kind; }
        set { _kind = value; }
    }

    /**状态符０未拥有 １未使用　２已使用*/
    private int _status;
    /// <summary>
    /// Values outside 0 to 2 are stored without any check.
    /// </summary>
    public int status
    {
        get { return _status; }
        set { _status = value; }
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
}
