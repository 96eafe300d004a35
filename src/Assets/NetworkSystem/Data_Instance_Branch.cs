/**副本关卡*/
public class Data_Instance_Branch
{
    /// <summary>
    /// Leaves id, user_id, branch_id and star at 0.
    /// </summary>
    public Data_Instance_Branch()
    {

    }

    /// <summary>
    /// The row id, separate from branch_id; setting one leaves the other unchanged.
    /// </summary>
    private int _id;
    public int id
    {
        get { return _id; }
        set { _id = value; }
    }

    /**天赋用户--出身*/
    private int _userid;
    public int user_id
    {
        get { return _userid; }
        set { _userid = value; }
    }

    /**副本分支ID*/
    private int _branchid;
    public int branch_id
    {
        get { return _branchid; }
        set { _branchid = value; }
    }

    /**星级*/
    private int _star;
    /// <summary>
    /// Stored as given, with no bound on the star count.
    /// </summary>
    public int star
    {
        get { return _star; }
        set { _star = value; }
    }
}
