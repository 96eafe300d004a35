/*
 * Holds one inn record: recruit counters, three general-ID slots, a refresh time, a level and a
 * cooldown. Each of these is a plain stored value except cd_time, whose setter shifts the value it
 * is given.
 */
using UnityEngine; 

/**客栈*/
public class Data_Hotel
{
    public Data_Hotel()
    {

    }

    /**免费次数*/
    public int free_times { set; get; }

    /**标1将领耗铜钱次数*/
    private int _genecoin3;
    public int gene_coin3
    {
        get { return _genecoin3; }
        set { _genecoin3 = value; }
    }

    /**标2将领耗铜钱次数*/
    private int _genecoin4;
    public int gene_coin4
    {
        get { return _genecoin4; }
        set { _genecoin4 = value; }
    }

    /**标3将领耗铜钱次数*/
    private int _genecoin5;
    public int gene_coin5
    {
        get { return _genecoin5; }
        set { _genecoin5 = value; }
    }

    /**标2将领耗元宝次数*/
    private int _genegold5;
    public int gene_gold5
    {
        get { return _genegold5; }
        set { _genegold5 = value; }
    }

    /**剩余时间*/
    private double _cdtime;
    public double cd_time
    {
        get { return _cdtime; }
        // Stores value + 1, so setting 10 makes cd_time read 11, and setting 0 makes it read 1.
        // Copying cd_time from one Data_Hotel to another through get and set raises it by 1 at
        // each copy.
        set { _cdtime = value + 1; }
    }

    /**状态（1：不可招募，0：可招募）*/
    private int _status;
    public int status
    {
        get { return _status; }
        // The setter accepts any int, not only 0 and 1.
        set { _status = value; }
    }

    /**客栈等级*/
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

    /**天赋用户*/
    private int _userid;
    public int user_id
    {
        get { return _userid; }
        set { _userid = value; }
    }

    /**刷新时间*/
    private double _freshdate;
    public double fresh_date
    {
        get { return _freshdate; }
        set { _freshdate = value; }
    }

    /**将领ID 1*/
    private int _gene1id;
    /// <summary>
    /// The three general slots are separate fields linked only by their numeric suffix, and none of
    /// them defaults to anything but 0.
    /// </summary>
    public int gene1_id
    {
        get { return _gene1id; }
        set { _gene1id = value; }
    }

    /**将领ID 2*/
    private int _gene2id;
    public int gene2_id
    {
        get { return _gene2id; }
        set { _gene2id = value; }
    }

    /**将领ID 3*/
    private int _gene3id;
    public int gene3_id
    {
        get { return _gene3id; }
        set { _gene3id = value; }
    }
}
