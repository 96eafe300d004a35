/*
 * Scrolls this object's UIButton texture the other way, taking 0.03 off the UV x offset each fixed
 * step and resetting it at -1.
 */
using UnityEngine;

public class UIForZhuandong2 : MonoBehaviour
{

    private float x = 0f;
    private float y = 0f;

    public void FixedUpdate()
    {
        transform.GetComponent<UIButton>().SetUVs(new Rect(x -= 0.03f, y, 1, 1));
        if (x <= -1)
        {
            x = 0;
        }
    }
}
