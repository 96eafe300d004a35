/**城墙*/
public class Data_Wall
{
    /// <summary>
    /// Leaves user_id, level and status at 0 and cd_time at 0.0.
    /// </summary>
    public Data_Wall()
    {

    }

    /**天赋用户--出身*/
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

    /**CD时间*/
    private double _cdtime;
    /// <summary>
    /// A double, stored and returned unchanged; nothing here counts it down.
    /// </summary>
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
    /// <summary>
    /// Any int is accepted; the class defines no status values.
    /// </summary>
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
}
