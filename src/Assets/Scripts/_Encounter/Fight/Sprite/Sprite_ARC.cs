/*
 * Gives a soldier sprite that attacks from where it stands. Unlike Sprite_Solider it never calls
 * MoveTo, so JoinJA, ATT and JA only turn it toward the target named under the shared parent and
 * play "att" with "idle" queued after. In a JA it also starts the partner's JoinJA, and MoveBack
 * only turns it to face the mirrored x.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Encounter;

public class Sprite_ARC : Sprite_Solider
{
    protected override void Awake()
    {
        base.Awake();
    }

    public override IEnumerator JoinJA(string jaObj, string target)
    {
        //原位置的打击状态
        LookAt(transform.parent.Find(target).localPosition);

        // This is the same SoliderAttFrame * Time.deltaTime pause that Sprite_Solider waits before
        // its swing, even though this sprite has not moved.
        yield return new WaitForSeconds(SoliderAttFrame * Time.deltaTime);
        _animation.CrossFade("att");
        _animation.CrossFadeQueued("idle");
    }
    public override void AttAction(string action, string[] targets, bool isCRI, string jaObj, SKAction skAction)
    {
        switch (action)
        {
            case "ATT":
                {
                    LookAt(transform.parent.Find(targets[0]).localPosition);

                    AudioManager_Skill_Effects.Instance.OnPlay("shejian");

                    _animation.CrossFade("att");
                    _animation.CrossFadeQueued("idle");
                    break;
                }
            case "JA":
                {
                    StartCoroutine(transform.parent.Find(jaObj).GetComponent<Sprite_Solider>().JoinJA(transform.name, targets[0]));

                    AudioManager_Skill_Effects.Instance.OnPlay("shejian");

                    LookAt(transform.parent.Find(targets[0]).localPosition);

                    _animation.CrossFade("att");
                    _animation.CrossFadeQueued("idle");
                    break;
                }
            default: break;
        }

        // labelMaker.Play runs after every action, including unmatched ones that did nothing else.
        labelMaker.Play(transform.position, transform.position + effectWordPosition);

    }
    public override void MoveBack()
    {
        LookAt(new Vector3(-transform.localPosition.x, 0, transform.localPosition.z));
    }
}
