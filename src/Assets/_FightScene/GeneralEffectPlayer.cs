/*
 * Plays one skill's visual effect as a set of timed parts, then destroys itself. SetEffectPlayer
 * comes first and supplies the parent transform, the attacker and the target names. PlayEffect
 * then plays audioName and starts one coroutine per part. Each coroutine waits its delay and
 * instantiates its part at the attacker, at one or all targets, or moving from the attacker to
 * them. It then waits its duration, destroys those copies and counts itself done. The last part to
 * finish destroys this GameObject.
 */
using UnityEngine;
using System.Collections;

public class GeneralEffectPlayer : MonoBehaviour
{
    /// <summary>
    /// Parent whose children are looked up by target name.
    /// </summary>
    private Transform sprite;
    private GameObject attObj;
    private string[] targets;
    //拥有的特效组件数目
    public GameObject[] 特效组件;
    public EffectKind[] 行为;
    public float[] 延时;
    /// <summary>
    /// Seconds a part stays before its copies are destroyed; moving parts also use it as their
    /// travel time.
    /// </summary>
    public float[] 持续时间;
    public enum EffectKind
    {
        在进攻方身上播放,
        在单独的目标身上播放,
        在所有的目标身上播放,
        从进攻方到单独的目标移动播放,
        从进攻方到所有的目标移动播放
    }
    public string audioName;

    /// <summary>
    /// Reset by SetEffectPlayer; when it reaches 特效组件.Length, the player destroys itself.
    /// </summary>
    private int doneEffectsCount;

    public void SetEffectPlayer(Transform _sprite, GameObject _attObj, string[] _targets)
    {
        doneEffectsCount = 0;

        sprite = _sprite;
        attObj = _attObj;
        targets = _targets;
    }

    public void PlayEffect()
    {
        AudioManager_Skill_Effects.Instance.OnPlay(audioName);

        for (int i = 0; i < 特效组件.Length; i++)
        {
            // All parts run at once, and each 延时 is measured from this call, not from the previous
            // part.
            StartCoroutine(YieldPlayEffect(i));
        }
    }

    IEnumerator YieldPlayEffect(int index)
    {
        yield return new WaitForSeconds(延时[index]);
        GameObject[] gos = PlaySingleEffect(index);
        yield return new WaitForSeconds(持续时间[index]);
        for (int j = 0; j < gos.Length; j++)
        {
            Destroy(gos[j]);
        }
        // Parts may finish in any order, so the count, not the index, decides when the player is
        // destroyed.
        doneEffectsCount++;
        if (doneEffectsCount == 特效组件.Length)
        {
            Destroy(gameObject);
        }
    }

    GameObject[] PlaySingleEffect(int index)
    {
        switch (行为[index])
        {
            case EffectKind.在进攻方身上播放:
                {
                    GameObject tempGOi = Instantiate(特效组件[index]) as GameObject;
                    tempGOi.transform.position = attObj.transform.position;

                    // Names containing "ENE" get x scale -1, mirroring the effect. Attacker-based
                    // and moving parts check the attacker's name, while target-based parts check
                    // each target's name.
                    if (attObj.name.Contains("ENE"))
                    {
                        tempGOi.transform.localScale = new Vector3(-1, 1, 1);
                    }
                    return new GameObject[] { tempGOi };
                }
            case EffectKind.在单独的目标身上播放:
                {
                    GameObject tempGOi = Instantiate(特效组件[index]) as GameObject;
                    tempGOi.transform.position = sprite.Find(targets[0]).position;
                    if (targets[0].Contains("ENE"))
                    {
                        tempGOi.transform.localScale = new Vector3(-1, 1, 1);
                    }
                    return new GameObject[] { tempGOi };
                }
            case EffectKind.在所有的目标身上播放:
                {
                    GameObject[] tempGOArray = new GameObject[targets.Length];
                    for (int i = 0; i < targets.Length; i++)
                    {
                        tempGOArray[i] = Instantiate(特效组件[index]) as GameObject;
                        tempGOArray[i].transform.position = sprite.Find(targets[i]).position;
                        if (targets[i].Contains("ENE"))
                        {
                            tempGOArray[i].transform.localScale = new Vector3(-1, 1, 1);
                        }
                    }
                    return tempGOArray;
                }
            case EffectKind.从进攻方到单独的目标移动播放:
                {
                    GameObject tempGOi = Instantiate(特效组件[index]) as GameObject;
                    // Travel time equals the part's lifetime, so the copy reaches the target at
                    // about the time it is destroyed.
                    StartCoroutine(YiledMove(tempGOi, attObj.transform.position, sprite.Find(targets[0]).position, 持续时间[index]));
                    if (attObj.name.Contains("ENE"))
                    {
                        tempGOi.transform.localScale = new Vector3(-1, 1, 1);
                    }
                    return new GameObject[] { tempGOi };
                }
            case EffectKind.从进攻方到所有的目标移动播放:
                {
                    GameObject[] tempGOArray = new GameObject[targets.Length];
                    for (int i = 0; i < targets.Length; i++)
                    {
                        tempGOArray[i] = Instantiate(特效组件[index]) as GameObject;
                        StartCoroutine(YiledMove(tempGOArray[i], attObj.transform.position, sprite.Find(targets[i]).position, 持续时间[index]));
                        if (attObj.name.Contains("ENE"))
                        {
                            tempGOArray[i].transform.localScale = new Vector3(-1, 1, 1);
                        }
                    }
                    return tempGOArray;
                }
            default: break;
        }
        return null;
    }

    IEnumerator YiledMove(GameObject go, Vector3 curPosition, Vector3 targetPosition, float duration)
    {
        go.transform.position = curPosition;
        // The step count comes from the duration: 0.5 s at a fixed step of 0.02 s gives 25 steps,
        // each one twenty-fifth of the path.
        float moveFrames = duration / Time.fixedDeltaTime;
        for (int i = 0; i < moveFrames; i++)
        {
            yield return new WaitForFixedUpdate();
            go.transform.position += (targetPosition - curPosition) / moveFrames;
        }
    }
}
