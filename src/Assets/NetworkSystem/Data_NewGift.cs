/*
 * Holds a single double countdown value in a plain get/set property that starts at 0.0.
 */
using UnityEngine;

public class Data_NewGift {

    public Data_NewGift()
    {

    }

    /**倒计时用的时间*/
    private double _giftNeedTime;
    public double giftNeedTime
    {
        get { return _giftNeedTime; }
        set { _giftNeedTime = value; }
    }

}
