/**杂物*/
public class Data_Item
{
    /// <summary>
    /// Leaves user_id, id and item_id at 0.
    /// </summary>
    public Data_Item()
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
    /// id and item_id are separate fields; setting one does not change the other.
    /// </summary>
    public int id
    {
        get { return _id; }
        set { _id = value; }
    }

    /**道具ID*/
    private int _itemid;
    public int item_id
    {
        get { return _itemid; }
        set { _itemid = value; }
    }
}
