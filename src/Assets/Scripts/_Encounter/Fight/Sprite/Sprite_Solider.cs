/*
 * Walks a soldier sprite to its target, swings, and walks it back. AttAction starts AttAni, which
 * records lastPosition, walks to a spot beside the target with MoveTo, waits, then faces the
 * target and plays "att". For JA it also starts the partner's JoinJA, which walks the partner to
 * the opposite z side of the same target. MoveBack belongs after an attack, because Look walks
 * back to the lastPosition stored there.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Encounter;

public class Sprite_Solider : PersonBase
{
    /// <summary>
    /// Number of fixed-update steps for each walk; it also scales the pre-swing wait, e.g. 5 × 0.02
    /// s = 0.1 s.
    /// </summary>
    protected readonly float SoliderAttFrame = 5f;

    /// <summary>
    /// Local position before the latest attack or JoinJA; Look walks back to it.
    /// </summary>
    private Vector3 lastPosition;

    /// <summary>
    /// Soldiers stop at x = ±2, on the same side of x = 0 as their target.
    /// </summary>
    static float ActionXPosition = 2f;

    #region 局部属性

    //hp为当前生命值，会用于播放特效的显示
    public int Hp
    {
        get { return hp; }
        // Keeps the label text in step with hp; DefAction writes the field directly and sets the
        // label itself.
        set
        {
            hpLabel.SetText(value.ToString());
            hp = value;
        }
    }

    LabelTarget hpLabel;
    #endregion
    protected override void Awake()
    {
        base.Awake();
        hpLabel = transform.Find("LabelTarget").GetComponent<LabelTarget>();
    }

    /// <summary>
    /// Runs on the JA partner: jaObj here is the initiator's name and target is the shared target.
    /// </summary>
    public virtual IEnumerator JoinJA(string jaObj, string target)
    {
        lastPosition = transform.localPosition;

        float ZPosition;
        // The two attackers take opposite z sides of the target. With target z = 1 and a collider
        // depth of 2, the one with the larger z stands at 2 and the other at 0.
        if (transform.localPosition.z > transform.parent.Find(jaObj).localPosition.z)
        {
            ZPosition = transform.parent.Find(target).localPosition.z + GetComponent<BoxCollider>().size.z / 2;
        }
        else
        {
            ZPosition = transform.parent.Find(target).localPosition.z - GetComponent<BoxCollider>().size.z / 2;
        }
        // Mathf.Sign returns 1 for 0, so a target at x = 0 counts as the positive side.
        MoveTo(new Vector3(Mathf.Sign(transform.parent.Find(target).localPosition.x) * ActionXPosition, 0, ZPosition), SoliderAttFrame);

        // Waits while MoveTo's fixed-step walk runs, then faces the target and swings.
        yield return new WaitForSeconds(SoliderAttFrame * Time.deltaTime);
        LookAt(transform.parent.Find(target).localPosition);

        _animation.CrossFade("att");
        _animation.CrossFadeQueued("idle");

    }
    public override void AttAction(string action, string[] targets, bool isCRI, string jaObj, SKAction skAction)
    {
        StartCoroutine(AttAni(action, targets, jaObj));
    }
    IEnumerator AttAni(string action, string[] targets, string jaObj)
    {
        lastPosition = transform.localPosition;

        switch (action)
        {
            case "ATT":
                {
                    // ATT stands at the target's own z, ActionXPosition out on the target's x
                    // side.
                    MoveTo(new Vector3(Mathf.Sign(transform.parent.Find(targets[0]).localPosition.x) * ActionXPosition
                        , 0
                        , transform.parent.Find(targets[0]).localPosition.z), SoliderAttFrame);

                    yield return new WaitForSeconds(SoliderAttFrame * Time.deltaTime);
                    LookAt(transform.parent.Find(targets[0]).localPosition);

                    AudioManager_Skill_Effects.Instance.OnPlay("gongjitexiao");

                    _animation.CrossFade("att");
                    _animation.CrossFadeQueued("idle");
                    break;
                }
            case "JA":
                {
                    // Starts the partner's walk first so that both move during the same wait.
                    StartCoroutine(transform.parent.Find(jaObj).GetComponent<Sprite_Solider>().JoinJA(transform.name, targets[0]));

                    float ZPosition;
                    if (transform.localPosition.z > transform.parent.Find(jaObj).localPosition.z)
                    {
                        ZPosition = transform.parent.Find(targets[0]).localPosition.z + GetComponent<BoxCollider>().size.z / 2;
                    }
                    else
                    {
                        ZPosition = transform.parent.Find(targets[0]).localPosition.z - GetComponent<BoxCollider>().size.z / 2;
                    }
                    MoveTo(new Vector3(Mathf.Sign(transform.parent.Find(targets[0]).localPosition.x) * ActionXPosition, 0, ZPosition), SoliderAttFrame);

                    yield return new WaitForSeconds(SoliderAttFrame * Time.deltaTime);
                    LookAt(transform.parent.Find(targets[0]).localPosition);

                    AudioManager_Skill_Effects.Instance.OnPlay("gongjitexiao");

                    _animation.CrossFade("att");
                    _animation.CrossFadeQueued("idle");
                    break;
                }

        }
        labelMaker.Play(transform.position, transform.position + effectWordPosition);
    }
    public virtual void MoveBack()
    {
        StartCoroutine(Look());
    }

    System.Collections.IEnumerator Look()
    {
        LookAt(lastPosition);
        // Yielding on the nested coroutine holds the turn until the walk back has ended.
        yield return StartCoroutine(YiledMove(transform.localPosition, lastPosition, SoliderAttFrame));

        // Faces the point mirrored across x = 0 at the same z, i.e. toward the other side.
        LookAt(new Vector3(-transform.localPosition.x, 0, transform.localPosition.z));
    }

    public override void DefAction(string action, int damageNum, bool isCRIed, SKAction skAction)
    {
        switch (action)
        {
            case "INJ":
                {
                    break;
                }
            case "SK":
                {
                    break;
                }
            default: break;
        }
        // When hp reaches 0 or below, the label is cleared and "dead" plays instead of the number;
        // zero damage skips all of this.
        if (damageNum != 0)
        {
            _animation.CrossFade("hurt");
            _animation.CrossFadeQueued("idle");
            labelMaker.CreatINJ(damageNum);
            hp -= damageNum;
            if (hp <= 0)
            {
                hpLabel.SetText(string.Empty);
                _animation.CrossFade("dead");
            }
            else
            {
                hpLabel.SetText(hp.ToString());
            }
        }

        labelMaker.Play(transform.position, transform.position + effectWordPosition);
    }
}
