/*
 * Holds one daily-task record as five int properties, each a direct pass-through to its backing
 * field, with no validation and no link between them.
 */
using UnityEngine;

public class Data_Daily {

    public Data_Daily()
    {
    }

    /**表中的ID*/
    private int _id;
    /// <summary>
    /// id and daily_id are separate fields; setting one leaves the other unchanged.
    /// </summary>
    public int id
    {
        get
        {
            return _id;
        }
        set
        {
            _id = value;
        }
    }

    /**daily系统任务ID*/
    private int _daily_id;
    public int daily_id
    {
        get
        {
            return _daily_id;
        }
        set
        {
            _daily_id = value;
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

    /**天赋用户--出身*/
    private int _userid;
    public int user_id
    {
        get
        {
            return _userid;
        }
        set
        {
            _userid = value;
        }
    }

    /**任务时间*/
    private int _dailydata;
    /// <summary>
    /// Held as an int rather than a date type, so any date encoding a caller uses must fit in an
    /// int.
    /// </summary>
    public int daily_date
    {
        get
        {
            return _dailydata;
        }
        set
        {
            _dailydata = value;
        }
    }
}
