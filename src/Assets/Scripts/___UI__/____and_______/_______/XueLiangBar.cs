/*
 * A health bar with a main bar that jumps to the new fraction, a follow bar that eases after it in
 * FixedUpdate, and a "current/max" label.
 */
using UnityEngine;

public class XueLiangBar : MonoBehaviour {

	private UIProgressBar xueliangBar;
    private UIProgressBar xueliangfollowBar;
	private SpriteText label;

	/// <summary>
	/// These are floats, so xueliang / allxueliang gives a fraction rather than an integer
	/// quotient.
	/// </summary>
	private float allxueliang;
	private float xueliang;
    private float reduceRate = 0.1f;
	// Use this for initialization
	void Awake () {
        xueliangBar = transform.Find("xueliang").GetComponent<UIProgressBar>();
        xueliangfollowBar = transform.Find("xueliangfollow").GetComponent<UIProgressBar>();
		label = transform.Find("Label").GetComponent<SpriteText>();

		Reset();
	}

	public void Reset()
	{
		xueliangBar.Value = 1;
        xueliangfollowBar.Value = 1;
		label.Text= "--/--";
	}

	/// <summary>
	/// Sets the maximum and fills to full. The follow bar is not touched here, so it eases back up
	/// toward 1.
	/// </summary>
	public void SetXueLiang(int num)
	{
		xueliangBar.Value = 1;
		allxueliang = num;
		xueliang = allxueliang;
		label.Text= xueliang.ToString() + "/" + allxueliang.ToString();
	}

    public void SetCurXueLiang(int curxueliang)
    {
        xueliang = curxueliang;
        // Not clamped here, unlike in ReduceXueLiang. If allxueliang is still 0, the float
        // division gives NaN or infinity.
        xueliangBar.Value = xueliang / allxueliang;
        label.Text = xueliang.ToString() + "/" + allxueliang.ToString();
    }

	public void ReduceXueLiang(int reduce)
	{
		xueliang-=reduce;
		// Health is clamped at zero. For example, 30/100 reduced by 50 becomes -20, then 0, and
		// the label shows "0/100".
		if(xueliang<0)
		{
			xueliang = 0;
			xueliangBar.Value = 0;
		}else
		{
            xueliangBar.Value = xueliang / allxueliang;
		}
			label.Text= xueliang.ToString() + "/" + allxueliang.ToString();
	}

    private void FixedUpdate()
    {
        if (xueliangfollowBar.Value != xueliangBar.Value)
        {
            // Each fixed step closes 10% of the remaining gap. For example, a gap of 0.5 shrinks
            // to 0.45, then 0.405.
            xueliangfollowBar.Value += (xueliangBar.Value - xueliangfollowBar.Value) * reduceRate;
        }
    }
}
