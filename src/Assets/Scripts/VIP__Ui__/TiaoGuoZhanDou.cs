/*
 * A skip-battle button. On click, it makes sure the last encounter has a final result, switches
 * back to the main interface music and returns to the previous scene.
 */
using UnityEngine;

public class TiaoGuoZhanDou : MonoBehaviour {

	// Use this for initialization
	void Awake ()
    {
        GetComponent<UIButton>().scriptWithMethodToInvoke = this;
        GetComponent<UIButton>().methodToInvoke = "OnTiaoGuo";
	}

    void OnTiaoGuo()
    {
        if (GamePlayer.Instance.lastEncounter.force.final == 0)
        {
            // When no final is set yet, the finalLevel of the last story_FinalList entry is used.
            // An empty list throws here.
            GamePlayer.Instance.lastEncounter.force.final = GamePlayer.Instance.lastEncounter.story_FinalList[GamePlayer.Instance.lastEncounter.story_FinalList.Count - 1].finalLevel;
        }
        AudioManager_Music.Instance.SinglePlay("main_interface_music");
        // data is cleared before BackLastSence is called.
        SencesContral.Instance.data = null;
        SencesContral.Instance.BackLastSence();
    }
}
