/**副本*/
public class Data_Instance
{
    /// <summary>
    /// Leaves all five fields at 0.
    /// </summary>
    public Data_Instance()
    {

    }

    /**天赋用户--出身*/
    private int _userid;
    public int user_id
    {
        get { return _userid; }
        set { _userid = value; }
    }

    /**副本ID*/
    private int _id;
    public int id
    {
        get { return _id; }
        set { _id = value; }
    }

    /**打过。用于判断添加*/
    private int _instance_id;
    /// <summary>
    /// A separate field from id; the class keeps no link between the two.
    /// </summary>
    public int instance_id
    {
        get { return _instance_id; }
        set { _instance_id = value; }
    }

    /**剩余次数*/
    private int _star;
    /// <summary>
    /// Any int is accepted; nothing bounds it.
    /// </summary>
    public int star
    {
        get { return _star; }
        set { _star = value; }
    }

    /**是否领过此副本领最终礼包*/
    private int _isgot;
    /// <summary>
    /// An int rather than a bool, so any value is stored; the class gives no meaning beyond what
    /// callers assign.
    /// </summary>
    public int is_got
    {
        get { return _isgot; }
        set { _isgot = value; }
    }
}
