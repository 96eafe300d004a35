/**校场*/
public class Data_Drill_Ground
{
    /// <summary>
    /// Leaves all forty slot fields and the later properties at zero, so each slot starts with
    /// general ID 0, time 0.0, exp 0 and status 0.
    /// </summary>
    public Data_Drill_Ground()
    {

    }

    /**将领ID 1*/
    private int _gene1id;
    /// <summary>
    /// First of ten numbered slots. Each slot is spread over four parallel properties, geneN_id,
    /// timeN, expN and statusN, which share the suffix N from 1 to 10. There is no array, so code
    /// that walks the slots must name each property or branch on N, and an eleventh slot would need
    /// four more properties.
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

    /**将领ID 4*/
    private int _gene4id;
    public int gene4_id
    {
        get { return _gene4id; }
        set { _gene4id = value; }
    }

    /**将领ID 5*/
    private int _gene5id;
    public int gene5_id
    {
        get { return _gene5id; }
        set { _gene5id = value; }
    }

    /**将领ID 6*/
    private int _gene6id;
    public int gene6_id
    {
        get { return _gene6id; }
        set { _gene6id = value; }
    }

    /**将领ID 7*/
    private int _gene7id;
    public int gene7_id
    {
        get { return _gene7id; }
        set { _gene7id = value; }
    }

    /**将领ID 8*/
    private int _gene8id;
    public int gene8_id
    {
        get { return _gene8id; }
        set { _gene8id = value; }
    }

    /**将领ID 9*/
    private int _gene9id;
    public int gene9_id
    {
        get { return _gene9id; }
        set { _gene9id = value; }
    }

    /**将领ID 10*/
    private int _gene10id;
    public int gene10_id
    {
        get { return _gene10id; }
        set { _gene10id = value; }
    }

    /// <summary>
    /// Times are doubles while the matching geneN_id, expN and statusN are ints; time1 belongs to
    /// slot 1 only by its suffix.
    /// </summary>
    private double _time1;
    public double time1
    {
        get { return _time1; }
        set { _time1 = value; }
    }

    private double _time2;
    public double time2
    {
        get { return _time2; }
        set { _time2 = value; }
    }

    private double _time3;
    public double time3
    {
        get { return _time3; }
        set { _time3 = value; }
    }

    private double _time4;
    public double time4
    {
        get { return _time4; }
        set { _time4 = value; }
    }

    private double _time5;
    public double time5
    {
        get { return _time5; }
        set { _time5 = value; }
    }

    private double _time6;
    public double time6
    {
        get { return _time6; }
        set { _time6 = value; }
    }

    private double _time7;
    public double time7
    {
        get { return _time7; }
        set { _time7 = value; }
    }

    private double _time8;
    public double time8
    {
        get { return _time8; }
        set { _time8 = value; }
    }

    private double _time9;
    public double time9
    {
        get { return _time9; }
        set { _time9 = value; }
    }

    private double _time10;
    public double time10
    {
        get { return _time10; }
        set { _time10 = value; }
    }

    /// <summary>
    /// Experience per slot as an int; the setter stores any value, so no cap and no non-negative
    /// rule is kept here.
    /// </summary>
    private int _exp1;
    public int exp1
    {
        get { return _exp1; }
        set { _exp1 = value; }
    }

    private int _exp2;
    public int exp2
    {
        get { return _exp2; }
        set { _exp2 = value; }
    }

    private int _exp3;
    public int exp3
    {
        get { return _exp3; }
        set { _exp3 = value; }
    }

    private int _exp4;
    public int exp4
    {
        get { return _exp4; }
        set { _exp4 = value; }
    }

    private int _exp5;
    public int exp5
    {
        get { return _exp5; }
        set { _exp5 = value; }
    }

    private int _exp6;
    public int exp6
    {
        get { return _exp6; }
        set { _exp6 = value; }
    }

    private int _exp7;
    public int exp7
    {
        get { return _exp7; }
        set { _exp7 = value; }
    }

    private int _exp8;
    public int exp8
    {
        get { return _exp8; }
        set { _exp8 = value; }
    }

    private int _exp9;
    public int exp9
    {
        get { return _exp9; }
        set { _exp9 = value; }
    }

    private int _exp10;
    public int exp10
    {
        get { return _exp10; }
        set { _exp10 = value; }
    }

    /// <summary>
    /// Per-slot status, separate from the class-wide status property below; writing status1 does
    /// not touch status.
    /// </summary>
    private int _status1;
    public int status1
    {
        get { return _status1; }
        set { _status1 = value; }
    }

    private int _status2;
    public int status2
    {
        get { return _status2; }
        set { _status2 = value; }
    }

    private int _status3;
    public int status3
    {
        get { return _status3; }
        set { _status3 = value; }
    }

    private int _status4;
    public int status4
    {
        get { return _status4; }
        set { _status4 = value; }
    }

    private int _status5;
    public int status5
    {
        get { return _status5; }
        set { _status5 = value; }
    }

    private int _status6;
    public int status6
    {
        get { return _status6; }
        set { _status6 = value; }
    }

    private int _status7;
    public int status7
    {
        get { return _status7; }
        set { _status7 = value; }
    }

    private int _status8;
    public int status8
    {
        get { return _status8; }
        set { _status8 = value; }
    }

    private int _status9;
    public int status9
    {
        get { return _status9; }
        set { _status9 = value; }
    }

    private int _status10;
    public int status10
    {
        get { return _status10; }
        set { _status10 = value; }
    }

    /// <summary>
    /// The members from here on are auto-properties; they store and return values just as the
    /// hand-written backed properties above do.
    /// </summary>
    public int level { set; get; }

    /// <summary>
    /// No code here ties it to the ten slots: nothing limits it to 0..10 or hides slots beyond it,
    /// so with a value of 3, slots 4 to 10 are still readable and writable.
    /// </summary>
    public int pos_opened { set; get; }

    /// <summary>
    /// Status of the whole record, distinct from status1 to status10.
    /// </summary>
    public int status { set; get; }

    /// <summary>
    /// A double like the timeN values, stored as given.
    /// </summary>
    public double cd_time { set; get; }

    /// <summary>
    /// Uses an explicit backing field, unlike the auto-properties just above; either form stores
    /// and returns the value unchanged.
    /// </summary>
    private int _userid;
    public int user_id
    {
        get { return _userid; }
        set { _userid = value; }
    }
}
