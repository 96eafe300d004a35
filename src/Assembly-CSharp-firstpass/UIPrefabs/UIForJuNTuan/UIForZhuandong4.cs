/*
 * Scrolls this object's UIButton texture vertically the other way, taking 0.06 off the UV y offset
 * each fixed step and resetting it at -1.
 */
using UnityEngine;

public class UIForZhuandong4 : MonoBehaviour
{

    private float x = 0f;
    private float y = 0f;

    public void FixedUpdate()
    {
        transform.GetComponent<UIButton>().SetUVs(new Rect(x, y-= 0.06f, 1f, 1));
        if (y <= -1)
        {
            y = 0;
        }
    }
}
