/*
 * Lines up label objects in a row kept centred on this transform.
 */
using UnityEngine;
using System.Collections.Generic;

public class LabelParent : MonoBehaviour
{
    private float curObjWidth;
    private List<Transform> curEffectList;
    void Awake()
    {
        curEffectList = new List<Transform>();
        curObjWidth = 0f;
    }

    /// <summary>
    /// Existing children shift left by half the new width, and the new child goes at half the old
    /// total. Widths 2 then 4 place the first child at -2 and the second at 1, spanning -3 to 3.
    /// </summary>
    public void AddEffectObj(GameObject obj, float objWidth)
    {
        for (int i = 0; i < curEffectList.Count; i++)
        {
            curEffectList[i].localPosition -= new Vector3(objWidth / 2, 0, 0);
        }

        obj.transform.parent = transform;
        obj.transform.localPosition = new Vector3(curObjWidth / 2, 0, 0);
        curEffectList.Add(obj.transform);

        curObjWidth += objWidth;
    }
}
