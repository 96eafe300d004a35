/*
 * Drives every legacy Animation component under one transform as a group, passing the same clip
 * name to each through Play, CrossFade or CrossFadeQueued.
 */
using UnityEngine;


public class AnimationGroup
{
    private Animation[] anis;
    public static AnimationGroup Creat(Transform trans)
    {
        AnimationGroup ag = new AnimationGroup();
        // Collected once: Animations added later are not included, and with no argument components
        // on inactive children are skipped.
        ag.anis = trans.GetComponentsInChildren<Animation>();

        return ag;
    }

	public void Play(string name)
    {
        for (int i = 0; i < anis.Length; i++)
        {
            // Unity's null comparison also skips components destroyed since Creat ran.
            if(anis[i]!=null)
                anis[i].Play(name);
        }
    }
    /// <summary>
    /// 快速渐变
    /// </summary>
    /// <param name="name"></param>
    public void CrossFade(string name)
    {
        for (int i = 0; i < anis.Length; i++)
        {
            if (anis[i] != null)
                anis[i].CrossFade(name);
        }
    }
    /// <summary>
    /// 在队列中快速渐变
    /// </summary>
    /// <param name="name"></param>
    public void CrossFadeQueued(string name)
    {
        for (int i = 0; i < anis.Length; i++)
        {
            if (anis[i] != null)
                anis[i].CrossFadeQueued(name);
        }
    }
}
