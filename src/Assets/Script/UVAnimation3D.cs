/*
 * Scrolls this object's main texture through a grid of frames. Start sets the texture scale to
 * uvSize once. A coroutine then shows the current offset, advances it by uvDelta, waits uvTime
 * seconds and repeats, wrapping at the edges of the 0–1 texture.
 */
using UnityEngine;
using System.Collections;

public class UVAnimation3D : MonoBehaviour {

    public Vector2 uvSize;//UV大小

    public Vector2 uvDelta;//每次的改变量

    public float uvTime;//间隔时间

    private Vector2 curOffset;
    void Start()
    {
        curOffset = new Vector2(0, 0);

        renderer.renderer.material.SetTextureScale("_MainTex", uvSize);

        StartCoroutine(UVAnimation());
    }

    void AddOffSet()
    {
        // Example: with uvSize.x 0.25 and uvDelta.x 0.25, x runs 0, 0.25, 0.5, 0.75. The next
        // value, 1.0, puts the edge at 1.25, past 1.02, so x wraps to 0. The 0.02 margin lets a
        // frame whose edge lands slightly past 1 through rounding still show.
        curOffset += uvDelta;
        //左右边界
        if(uvDelta.x > 0)
        {
            if(curOffset.x + uvSize.x > 1.02f)
            {
                curOffset = new Vector2(0, curOffset.y);
            }
        }
        else if(uvDelta.x < 0)
        {
            if (curOffset.x < -0.02f)
                curOffset = new Vector2(1 - uvSize.x, curOffset.y);
        }
        //上下边界
        if(uvDelta.y > 0)
        {
            if (curOffset.y + uvSize.y > 1.02f)
                curOffset = new Vector2(curOffset.x, 0);
        }
        else if (uvDelta.y < 0)
        {
            if (curOffset.y < -0.02f)
                curOffset = new Vector2(curOffset.x, 1 - uvSize.y);
        }
    }

    IEnumerator UVAnimation()
    {
        while (true)
        {
            // The offset is applied before it is advanced, so the first frame shown is (0,0).
            renderer.renderer.material.SetTextureOffset("_MainTex", curOffset);
            AddOffSet();
            yield return new WaitForSeconds(uvTime);
        }
    }
}
