/*
 * Shows floating combat labels and damage numbers. Creat* calls gather labels and digit groups
 * into one LabelParent group, created on first use. Play then takes that group, grows it from zero
 * scale while moving it from the start point toward the end point, holds it, fades it and destroys
 * it. Each Play also raises every group still on screen, so newer groups push older ones up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EncounterLabelMaker : MonoBehaviour
{
    private EncounterNumMaker numMaker;
    /// <summary>
    /// Groups still animating, oldest first; a finishing PlayAnimation removes index 0, which is
    /// its own group because every group runs the same timing.
    /// </summary>
    private List<Transform> curEffectParentList;
    public LabelParent curEffectParent;

    private readonly float AnimationFrameTimes = 6;//动画帧数
    private readonly float WaitTimes = 0.5f;//等待时间
    private readonly float FadeOutTimes = 0.2f;//数字消失的时间
    private readonly float MoveEarlyerYPosition = 30;//每在前面出现一个标签就使之上升的距离

    void Awake()
    {
        numMaker = new EncounterNumMaker();
        curEffectParentList = new List<Transform>();

        GUIUtils.LoadUI("UIPrefabs/Encounter/LabelParent");

        GUIUtils.LoadUI("UIPrefabs/Encounter/baoji");
        GUIUtils.LoadUI("UIPrefabs/Encounter/fanji");
        GUIUtils.LoadUI("UIPrefabs/Encounter/gedang");
        GUIUtils.LoadUI("UIPrefabs/Encounter/shanbi");
    }

    public void Play(Vector3 begin3DPoint, Vector3 end3DPoint)
    {
        if (curEffectParent != null)
        {
            // Play does nothing unless a Creat* call has built a group since the last Play.
            PlayEffect(Camera.mainCamera.WorldToScreenPoint(begin3DPoint), 
                Camera.mainCamera.WorldToScreenPoint(end3DPoint));
        }
    }

    #region 标签滚动动画
    private void PlayEffect(Vector3 beginScreenPoint, Vector3 endScreenPoint)
    {
        if (curEffectParent != null)
        {
            curEffectParentList.Add(curEffectParent.transform);
            // StartCoroutine runs PlayAnimation up to its first yield at once, so curEffectParent
            // is already cleared when this returns and the next Creat* call starts a new group.
            StartCoroutine(PlayAnimation(beginScreenPoint, endScreenPoint));
        }

        // Started after the new group joins the list, so the new group is raised too.
        StartCoroutine(MoveEarlyerParent());
    }

    private IEnumerator PlayAnimation(Vector3 beginScreenPoint, Vector3 endScreenPoint)
    {
        Vector3 beginWorldPoint = UIManager.instance.rayCamera.ScreenToWorldPoint(new Vector3(beginScreenPoint.x, beginScreenPoint.y, 10));
        // Both points sit at depth 10 before the UI camera; the end is taken MoveEarlyerYPosition
        // screen units below the target, while MoveEarlyerParent raises the group over the same
        // steps.
        Vector3 endWorldPoint = UIManager.instance.rayCamera.ScreenToWorldPoint(new Vector3(endScreenPoint.x, endScreenPoint.y - MoveEarlyerYPosition, 10));

        GameObject animationObj = curEffectParent.gameObject;
        curEffectParent = null;

        animationObj.transform.position = beginWorldPoint;
        animationObj.transform.localScale = Vector3.zero;

        // Each of the 6 fixed steps adds 1/6 of the path and 1/6 scale, so the group ends at the
        // end point and full scale.
        for (int i = 0; i < AnimationFrameTimes; ++i)
        {
            yield return new WaitForFixedUpdate();
            animationObj.transform.position += (endWorldPoint - beginWorldPoint) / AnimationFrameTimes;
            animationObj.transform.localScale += Vector3.one / AnimationFrameTimes;
        }
        yield return new WaitForSeconds(WaitTimes);

        GUIUtils.PlayFadeOutAni(animationObj, FadeOutTimes);

        yield return new WaitForSeconds(FadeOutTimes);
        curEffectParentList.RemoveAt(0);
        Destroy(animationObj);
    }

    private IEnumerator MoveEarlyerParent()
    {
        for (int j = 0; j < AnimationFrameTimes; ++j)
        {
            yield return new WaitForFixedUpdate();
            for (int i = 0; i < curEffectParentList.Count; ++i)
            {
                // 30 / 6 = 5 world units per step, 30 in all, for every listed group, including
                // those already holding or fading.
                curEffectParentList[i].position += new Vector3(0, MoveEarlyerYPosition / AnimationFrameTimes, 0);
            }
        }
    }
    #endregion

    #region 设置Label
    /// <summary>
    /// 反击 闪避 格挡
    /// </summary>
    public void CreatFanJi()
    {
        CreatEffectParent();
        GameObject labelObj = GUIUtils.LoadAndCloneUI("UIPrefabs/Encounter/fanji");
        curEffectParent.AddEffectObj(labelObj, labelObj.GetComponent<UIButton>().width);
    }
    public void CreatBaoJi()
    {
        CreatEffectParent();
        GameObject labelObj = GUIUtils.LoadAndCloneUI("UIPrefabs/Encounter/baoji");
        curEffectParent.AddEffectObj(labelObj, labelObj.GetComponent<UIButton>().width);
    }
    public void CreatShanBi()
    {
        CreatEffectParent();
        GameObject labelObj = GUIUtils.LoadAndCloneUI("UIPrefabs/Encounter/shanbi");
        curEffectParent.AddEffectObj(labelObj, labelObj.GetComponent<UIButton>().width);
    }
    public void CreatGeDang()
    {
        CreatEffectParent();
        GameObject labelObj = GUIUtils.LoadAndCloneUI("UIPrefabs/Encounter/gedang");
        curEffectParent.AddEffectObj(labelObj, labelObj.GetComponent<UIButton>().width);
    }

    /// <summary>
    /// 伤害
    /// </summary>
    /// <param name="count"></param>
    public void CreatINJ(int count)
    {
        // A zero amount shows nothing and creates no group.
        if (count == 0)
        {
            return;
        }
        CreatEffectParent();
        // LoadNum also sets numMaker.objWidth, which the next line reads, so the two calls must
        // stay together.
        GameObject numObjParent = numMaker.LoadNum(count, numMaker.normalNumPath, numMaker.widthOfNormalNum);
        curEffectParent.AddEffectObj(numObjParent, numMaker.objWidth);
    }
    public void CreatBigINJ(int count)
    {
        if (count == 0)
        {
            return;
        }
        CreatEffectParent();
        GameObject numObjParent = numMaker.LoadNum(count, numMaker.bigNumPath, numMaker.widthOfBigNum);
        curEffectParent.AddEffectObj(numObjParent, numMaker.objWidth);
    }
    #endregion


    private void CreatEffectParent()
    {
        if (curEffectParent == null)
        {
            // Cloned under this object and reused by later Creat* calls until PlayAnimation takes
            // it.
            curEffectParent = GUIUtils.LoadAndCloneUI("UIPrefabs/Encounter/LabelParent").GetComponent<LabelParent>();
            curEffectParent.transform.parent = transform;
        }
    }
}
