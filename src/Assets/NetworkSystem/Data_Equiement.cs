/**战备*/
public class Data_Equiement
{
    /// <summary>
    /// Leaves user_id, id, item_id and rp at 0.
    /// </summary>
    public Data_Equiement()
    {

    }

    /**天赋用户--出身*/
    private int _userid;
    public int user_id
    {
        get { return _userid; }
        set { _userid = value; }
    }

    /**表中的ID*/
    private int _id;
    /// <summary>
    /// id and item_id are separate fields; setting one leaves the other unchanged.
    /// </summary>
    public int id
    {
        get { return _id; }
        set { _id = value; }
    }

    /**装备ID*/
    private int _itemid;
    public int item_id
    {
        get { return _itemid; }
        set { _itemid = value; }
    }

    /// <summary>
    /// A plain int pass-through like the other members; no range is kept.
    /// </summary>
    private int _rp;
    public int rp
    {
        get { return _rp; }
        set { _rp = value; }
    }
}
