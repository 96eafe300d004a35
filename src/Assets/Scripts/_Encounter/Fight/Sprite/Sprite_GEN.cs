/*
 * Drives a general's sprite in a fight, and the general never moves. AttAction and DefAction map
 * action codes to animations, sounds, a skill-name banner and labelMaker labels. DefAction also
 * lowers xueliangBar by the damage. Skill visuals are handed to EffectManager together with the
 * given skAction.
 */
using UnityEngine;
using Newtonsoft.Json.Linq;
using Encounter;

public class Sprite_GEN : PersonBase
{
    /// <summary>
    /// Banner animation whose child "JiNengMing" holds the SpriteText that CA and SK write before
    /// calling Play.
    /// </summary>
    public Animation skillDescribeAni;
    public XueLiangBar xueliangBar;

    protected override void Awake()
    {
        base.Awake();
    }

    void Start()
    {

    }
    /// <summary>
    /// Only SK uses targets, passing them on to EffectManager; jaObj is ignored here.
    /// </summary>
    public override void AttAction(string action, string[] targets, bool isCRI, string jaObj, SKAction skAction)
    {
        switch (action)
        {
            case "ATT":
                {
                    AudioManager_Skill_Effects.Instance.OnPlay("gongjitexiao");

                    _animation.Play("att");
                    _animation.CrossFadeQueued("idle");
                    break;
                }
            case "CA":
                {
                    AudioManager_Skill_Effects.Instance.OnPlay("gongjitexiao");

                    // CA writes the fixed text "反击" into the banner instead of a skill name.
                    skillDescribeAni.transform.Find("JiNengMing").GetComponent<SpriteText>().Text = "反击";
                    skillDescribeAni.Play();
                    _animation.Play("stab");
                    _animation.CrossFadeQueued("idle");
                    break;
                }
            case "SK":
                {
                    skillDescribeAni.transform.Find("JiNengMing").GetComponent<SpriteText>().Text = skAction.skName;
                    skillDescribeAni.Play();

                    _animation.Play("stab");
                    _animation.CrossFadeQueued("idle");
                    EffectManager.Instance.PlayEffect(gameObject, targets, skAction);
                    break;
                }
            default: break;

        }

        // Labels are played after an attack only when isCRI is set, so an attack without it shows
        // no label.
        if (isCRI)
        {
            labelMaker.CreatBaoJi();
            labelMaker.Play(transform.position, transform.position + effectWordPosition);
        }
    }
    public override void DefAction(string action, int damageNum, bool isCRIed, SKAction skAction)
    {
        // The bar is reduced before the switch, so every action passes damageNum to
        // ReduceXueLiang, including BLK, DGE and zero damage.
        xueliangBar.ReduceXueLiang(damageNum);

        switch (action)
        {
            case "INJ":
                {
                    break;
                }
            case "BLK":
                {
                    labelMaker.CreatGeDang();
                    AudioManager_Skill_Effects.Instance.OnPlay("gedang");
                    break;
                }
            case "DGE":
                {
                    labelMaker.CreatShanBi();
                    break;
                }
            case "SK":
                {
                    skillDescribeAni.transform.Find("JiNengMing").GetComponent<SpriteText>().Text = skAction.skName;
                    skillDescribeAni.Play();
                    // Defender-side skills pass null targets, unlike the attacker's SK case.
                    EffectManager.Instance.PlayEffect(gameObject, null, skAction);
                    break;
                }
            default: break;
        }
        // Zero damage skips the hurt animation and the number label, leaving only what the switch
        // added; isCRIed picks CreatBigINJ over CreatINJ.
        if (damageNum != 0)
        {
            _animation.Play("hurt");
            _animation.CrossFadeQueued("idle");
            if (isCRIed)
            {
                labelMaker.CreatBigINJ(damageNum);
            }
            else
            {
                labelMaker.CreatINJ(damageNum);
            }
        }
        // Unlike AttAction, labels are played after every defence.
        labelMaker.Play(transform.position, transform.position + effectWordPosition);
    }
}
