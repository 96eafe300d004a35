/*
 * Turns inspector distances into battle positions, each property returning a fresh Vector3 with y
 * = 0. Own properties use negative x and Ene properties the mirrored positive x. Generals stand at
 * z = 0. Four soldier rows are spaced soldierSpace apart in z, and each row has Start, Fight and
 * End x values taken from the three matching distances.
 */
using UnityEngine;

public class EncouterZone : MonoBehaviour
{
    /// <summary>
    /// Distances from x = 0 for generals at Start, Fight and End; the properties add the sign.
    /// </summary>
    public float genStart;
    public float genFight;
    public float genEnd;

    /// <summary>
    /// The same three distances, shared by every soldier row.
    /// </summary>
    public float soldierStart;
    public float soldierFight;
    public float soldierEnd;

    /// <summary>
    /// Gap in z between neighbouring soldier rows. With soldierSpace = 2 the Arc, Fot, Cav and Spe
    /// rows sit at z = 3, 1, -1 and -3, centred on the generals' z = 0.
    /// </summary>
    public float soldierSpace;

    public Vector3 OwnGenStart
    {
        get { return new Vector3(-genStart, 0, 0); }
    }
    public Vector3 OwnGenFight
    {
        get { return new Vector3(-genFight, 0, 0); }
    }
    public Vector3 OwnGenEnd
    {
        get { return new Vector3(-genEnd, 0, 0); }
    }

    public Vector3 EneGenStart
    {
        get { return new Vector3(genStart, 0, 0); }
    }
    public Vector3 EneGenFight
    {
        get { return new Vector3(genFight, 0, 0); }
    }
    public Vector3 EneGenEnd
    {
        get { return new Vector3(genEnd, 0, 0); }
    }

    public Vector3 OwnArcStart
    {
        // soldierSpace * 3 is a float before the division, so 3 / 2 does not truncate as integer
        // division.
        get { return new Vector3(-soldierStart, 0, soldierSpace * 3 / 2); }
    }
    public Vector3 OwnArcFight
    {
        get { return new Vector3(-soldierFight, 0, soldierSpace * 3 / 2); }
    }
    public Vector3 OwnArcEnd
    {
        get { return new Vector3(-soldierEnd, 0, soldierSpace * 3 / 2); }
    }

    public Vector3 OwnFotStart
    {
        // soldierSpace / 2 is float division, giving half the spacing, e.g. 1 for 2.
        get { return new Vector3(-soldierStart, 0, soldierSpace / 2); }
    }
    public Vector3 OwnFotFight
    {
        get { return new Vector3(-soldierFight, 0, soldierSpace / 2); }
    }
    public Vector3 OwnFotEnd
    {
        get { return new Vector3(-soldierEnd, 0, soldierSpace / 2); }
    }

    public Vector3 OwnCavStart
    {
        get { return new Vector3(-soldierStart, 0, -soldierSpace / 2); }
    }
    public Vector3 OwnCavFight
    {
        get { return new Vector3(-soldierFight, 0, -soldierSpace / 2); }
    }
    public Vector3 OwnCavEnd
    {
        get { return new Vector3(-soldierEnd, 0, -soldierSpace / 2); }
    }

    public Vector3 OwnSpeStart
    {
        get { return new Vector3(-soldierStart, 0, -soldierSpace * 3 / 2); }
    }
    public Vector3 OwnSpeFight
    {
        get { return new Vector3(-soldierFight, 0, -soldierSpace * 3 / 2); }
    }
    public Vector3 OwnSpeEnd
    {
        get { return new Vector3(-soldierEnd, 0, -soldierSpace * 3 / 2); }
    }

    /// <summary>
    /// Ene rows reuse the Own z values with positive x, so each matching pair faces across x = 0.
    /// </summary>
    public Vector3 EneArcStart
    {
        get { return new Vector3(soldierStart, 0, soldierSpace * 3 / 2); }
    }
    public Vector3 EneArcFight
    {
        get { return new Vector3(soldierFight, 0, soldierSpace * 3 / 2); }
    }
    public Vector3 EneArcEnd
    {
        get { return new Vector3(soldierEnd, 0, soldierSpace * 3 / 2); }
    }

    public Vector3 EneFotStart
    {
        get { return new Vector3(soldierStart, 0, soldierSpace / 2); }
    }
    public Vector3 EneFotFight
    {
        get { return new Vector3(soldierFight, 0, soldierSpace / 2); }
    }
    public Vector3 EneFotEnd
    {
        get { return new Vector3(soldierEnd, 0, soldierSpace / 2); }
    }

    public Vector3 EneCavStart
    {
        get { return new Vector3(soldierStart, 0, -soldierSpace / 2); }
    }
    public Vector3 EneCavFight
    {
        get { return new Vector3(soldierFight, 0, -soldierSpace / 2); }
    }
    public Vector3 EneCavEnd
    {
        get { return new Vector3(soldierEnd, 0, -soldierSpace / 2); }
    }

    public Vector3 EneSpeStart
    {
        get { return new Vector3(soldierStart, 0, -soldierSpace * 3 / 2); }
    }
    public Vector3 EneSpeFight
    {
        get { return new Vector3(soldierFight, 0, -soldierSpace * 3 / 2); }
    }
    public Vector3 EneSpeEnd
    {
        get { return new Vector3(soldierEnd, 0, -soldierSpace * 3 / 2); }
    }
}
