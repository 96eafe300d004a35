/*
 * Plays a different intro movie, waits half a second, then loads Login; it does no network
 * polling.
 */
using UnityEngine;
using System.Collections;

public class Logo1 : MonoBehaviour
{

    IEnumerator Start()
    {
        Handheld.PlayFullScreenMovie("sanguo.mp4", Color.black, FullScreenMovieControlMode.Hidden);
        yield return new WaitForSeconds(.5f);
        SencesContral.Instance.LoadSence("Login", null, false);
    }
}
