/**藏宝洞*/
public class Data_Cangbaodong
{
    /// <summary>
    /// Leaves all four fields at zero, so a new object reports no digs left, free or otherwise, and
    /// a next_time of 0.0.
    /// </summary>
    public Data_Cangbaodong()
    {

    }

    /**天赋用户*/
    private int _user_id;
    public int user_id
    {
        get
        {
            return _user_id;
        }
        set
        {
            _user_id = value;
        }
    }

    /**剩余挖宝数*/
    private int _dig_left;
    public int dig_left
    {
        get
        {
            return _dig_left;
        }
        set
        {
            _dig_left = value;
        }
    }

    /// <summary>
    /// Has its own field, apart from dig_left; setting one does not change the other.
    /// </summary>
    private int _free_dig_left;
    public int free_dig_left
    {
        get
        {
            return _free_dig_left;
        }
        set
        {
            _free_dig_left = value;
        }
    }

    /**剩余时间*/
    private double _next_time;
    /// <summary>
    /// A double like the time fields of the other data classes, stored and returned unchanged.
    /// </summary>
    public double next_time
    {
        get
        {
            return _next_time;
        }
        set
        {
            _next_time = value;
        }
    }

}
