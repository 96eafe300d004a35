/*
 * Keeps the last instance to run Awake as Instance, and plays a skill effect by instantiating the
 * resource at a fixed folder plus the action's effectID and handing its GeneralEffectPlayer the
 * sprite, attacker and targets.
 */
using UnityEngine;


public class EffectManager : MonoBehaviour
{

    public static EffectManager _effectManager;

    public Transform sprite;
    private readonly string defaultPath = "Encouter/SkillEffect/";

    public static EffectManager Instance
    {
        get
        {
            return _effectManager;
        }
    }

    void Awake()
    {
        _effectManager = this;
    }

    public void PlayEffect(GameObject attObj, string[] targets, Encounter.SKAction skAction)
    {
        GeneralEffectPlayer effect = ((GameObject)Instantiate(Resources.Load(defaultPath + skAction.effectID))).GetComponent<GeneralEffectPlayer>();

        effect.SetEffectPlayer(sprite, attObj, targets);
        effect.PlayEffect();
    }
}
