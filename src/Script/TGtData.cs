/// <summary>
/// 吃货大叔 塔开始数据
/// </summary>
public class Data_Arrow_Tower
{

    private int _level;//等级
    /// <summary>
    /// 等级
    /// </summary>
    public int level
    {
        get { return _level; }
        set { _level = value; }
    }

    /// <summary>
    /// Stored as given; no check on range or units.
    /// </summary>
    private float _cdtime;//cd时间
    /// <summary>
    /// cd时间
    /// </summary>
    public float cd_time
    {
        get { return _cdtime; }
        set { _cdtime = value; }
    }

    private int _status;//状态
    /// <summary>
    /// 状态
    /// </summary>
    public int status
    {
        get { return _status; }
        set { _status = value; }
    }

    private int _userid;//用户id
    /// <summary>
    /// userid
    /// </summary>
    public int user_id
    {
        get { return _userid; }
        set { _userid = value; }
    }
}
