/*
 * Fades every UIButton under this object out over 0.1 seconds of real time. It then moves the
 * object to (Screen.width, Screen.height) and restores full alpha. SmoothlyDestory starts the
 * fade.
 */
using UnityEngine;
using System.Collections;

public class DestoryUIButtonAnimation : MonoBehaviour
{
    float destoryTime;
    UIButton[] button;

    readonly float DefaultDestoryTime = 0.1f;

    public void SmoothlyDestory()
    {
        destoryTime = Time.realtimeSinceStartup + DefaultDestoryTime;
        button = GetComponentsInChildren<UIButton>();
        StartCoroutine(Smoothly());
    }

    IEnumerator Smoothly()
    {
        while (destoryTime >= Time.realtimeSinceStartup)
        {
            // Alpha is the remaining time divided by 0.1, so 0.05 s left gives 0.5.
            for (int i = 0; i < button.Length; i++)
                button[i].SetColor(new Color(button[i].color.r, button[i].color.g, button[i].color.b, (destoryTime - Time.realtimeSinceStartup) / DefaultDestoryTime));
            yield return new WaitForFixedUpdate();
        }
        // The object is moved away rather than destroyed, and alpha goes back to 1 so it shows
        // normally if brought back.
        transform.localPosition = new Vector3(Screen.width, Screen.height, 0);
        for (int i = 0; i < button.Length; i++)
            button[i].SetColor(new Color(button[i].color.r, button[i].color.g, button[i].color.b, 1));
    }
}
