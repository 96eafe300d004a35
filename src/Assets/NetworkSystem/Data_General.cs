/**武将*/
public class Data_General
{
    /// <summary>
    /// Sets head, name and lineupName to empty strings, so reading them before assignment gives ""
    /// rather than null; the int properties start at 0. A setter can still store null later.
    /// </summary>
    public Data_General()
    {
        head = string.Empty;
        name = string.Empty;
        lineupName = string.Empty;
    }

    public string head { get; set; }

    public string name { get; set; }

    public int quality { get; set; }

    public int att { get; set; }

    public int def { get; set; }

    public int coin_need { get; set; }

    public int gold_need { get; set; }

    public int hp { get; set; }

    public int country_id { get; set; }

    public int id { get; set; }

    public int solnum { get; set; }

    public int lineup { get; set; }
    /// <summary>
    /// A text label separate from the int lineup; setting one does not update the other.
    /// </summary>
    public string lineupName { get; set; }

    /**将领ID*/
    public int genId { get; set; }

    /**将领等级*/
    public int geneLevel { get; set; }
} 
