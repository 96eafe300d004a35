/*
 * Pulses the main texture by switching its scale between full size and 0.95 every 0.2 seconds,
 * from Start until StopUVAni is called. UVAni is virtual, so a subclass can replace the loop.
 */
using UnityEngine;
using System.Collections;

public class UVAniBase : MonoBehaviour 
{

    void Start()
    {
        StartUVAni();
    }

    bool playUVAni;
    void StartUVAni()
    {
        playUVAni = true;

        StartCoroutine(UVAni());
    }

    void StopUVAni()
    {
        // The loop ends at its next check, after the current wait has finished.
        playUVAni = false;
    }

    protected virtual IEnumerator UVAni()
    {
        while(playUVAni)
        {
            ScaleUVAniDemo();
            yield return new WaitForSeconds(0.2f);
        }
    }

    /// <summary>
    /// 缩放动画
    /// </summary>
    void ScaleUVAniDemo()
    {
        if(renderer.material.mainTextureScale == Vector2.one)
        {
            renderer.material.mainTextureScale = Vector2.one * 0.95f;
            // The offset 0.025 is half of the 0.05 taken off the scale, so the shrunk texture
            // stays centred.
            renderer.material.mainTextureOffset = new Vector2(0.025f, 0.025f);
        }
        else
        {
            renderer.material.mainTextureScale = Vector2.one;
            renderer.material.mainTextureOffset = Vector2.zero;
        }
    }
}
