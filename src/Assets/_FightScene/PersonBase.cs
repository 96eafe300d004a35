/*
 * Base for fight sprites. Awake binds labelMaker and _animation, subclasses implement AttAction
 * and DefAction, and MoveTo turns the sprite and walks it in fixed-update steps.
 */
using UnityEngine;
using System.Collections;
using Encounter;


public abstract class PersonBase : MonoBehaviour
{
    public EncounterLabelMaker labelMaker;
    public Vector3 effectWordPosition;
    public AnimationGroup _animation;
    //防止敌方生命为负数，判断显示"伤害"或"死亡"
    public int hp;

    protected virtual void Awake()
    {
        // Needs a scene object named "LabelMaker" with an EncounterLabelMaker; subclasses call
        // base.Awake to get both references.
        labelMaker = GameObject.Find("LabelMaker").GetComponent<EncounterLabelMaker>();
        _animation = AnimationGroup.Creat(transform);
    }
    #region 移动相关

    /// <summary>
    /// moveFrames is a count of fixed updates, not seconds.
    /// </summary>
    public void MoveTo(Vector3 targetPosition, float moveFrames)
    {
        LookAt(targetPosition);

        StartCoroutine(YiledMove(transform.localPosition, targetPosition, moveFrames));
    }

    public void LookAt(Vector3 target)
    {
        transform.LookAt(target);
    }
    #endregion

    public void PlayAnimation(string aniName)
    {
    }

    #region 需要重载的回调

    //这个行动将使用技能时播放技能动画
    public abstract void AttAction(string action, string[] targets, bool isCRI, string jaObj, SKAction skAction);

    //参数都放这里，会有的参数为null
    public abstract void DefAction(string action, int damageNum, bool isCRIed, SKAction skAction);
    #endregion

    public System.Collections.IEnumerator YiledMove(Vector3 curPosition, Vector3 targetPosition, float moveFrames)
    {
        // Adds one moveFrames-th of the path per fixed update: moveFrames 5 from (0,0,0) to
        // (2,0,1) adds (0.4,0,0.2) five times. The end point is exact only if the transform starts
        // at curPosition.
        for (int i = 0; i < moveFrames; i++)
        {
            yield return new WaitForFixedUpdate();
            transform.localPosition += (targetPosition - curPosition) / moveFrames;
        }
    }
}
