/*
 * Keeps cloned UI markers over 3D targets and swings them together. AddShengJiDongHua clones
 * resourcesObject and stores clone→target in sjdhHash. Each FixedUpdate projects every target
 * through the main camera onto 3DLabelCamera, sets all clones to one z angle from GetZAngle, and
 * switches their UIButton between disabled and normal at two phases. RemoveShengJiDongHua drops
 * the pair and destroys the clone.
 */
using UnityEngine;
using System.Collections;

public class ShengJiDongHuaManager : MonoBehaviour
{
    public GameObject resourcesObject;           //要展示的物件
    Hashtable sjdhHash;

    public static ShengJiDongHuaManager Instance;
    Camera labelCamera;

    int isAddAngle;
    float curZAngle;

    void Awake()
    {
        labelCamera = GameObject.Find("3DLabelCamera").GetComponent<Camera>();
        sjdhHash = new Hashtable();
        Instance = this;
    }

	void Start () 
    {
        curZAngle = -30;
    }

    void FixedUpdate()
    {
        IDictionaryEnumerator ide = sjdhHash.GetEnumerator();  
        // Called once per step, not once per clone, so all clones share one angle and the cycle
        // keeps running while the table is empty.
        float zAngle = GetZAngle();
        while (ide.MoveNext())
        {
            GameObject key = (GameObject)ide.Key;
            key.transform.localEulerAngles = new Vector3(key.transform.eulerAngles.x, key.transform.eulerAngles.y, zAngle);
            Vector3 v3_1 = Camera.mainCamera.WorldToScreenPoint(((GameObject)ide.Value).transform.position);
            key.transform.position = labelCamera.ScreenToWorldPoint(v3_1);

            // Checked after GetZAngle has moved the phase on, so buttons stay disabled during
            // phase 1 and return to normal when the phase reaches 4.
            if (isAddAngle == 1)
                key.GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.DISABLED);
            else if (isAddAngle == 4)
                key.GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.NORMAL);
        }
    }

    //获取旋转角度
    float GetZAngle()
    {
        // Starting at -30 and rising 1.5 per step, the angle reaches -9 after 14 steps (phase 1)
        // and 0 after six more (phase 2). It holds 0 while the phase counts 2, 3 and 4 up to 5,
        // and the 24th step returns -30.
        if(isAddAngle == 0)
        {
            curZAngle += 1.5f;
            if (curZAngle >= -10)
            {
                isAddAngle = 1;
            }

        }
        else if (isAddAngle == 1)
        {
            curZAngle += 1.5f;
            if (curZAngle >= 0)
            {
                isAddAngle = 2;
            }
        }
        else if (isAddAngle <= 4)
        {
            isAddAngle++;
        }
        else
        {
            curZAngle = -30;
            isAddAngle = 0;
        }

        return curZAngle;
    }

    //添加动画
    public GameObject AddShengJiDongHua(GameObject target)
    {
        GameObject goTmp = GUIUtils.CloneUI(resourcesObject, transform);
        sjdhHash.Add(goTmp, target);
        return goTmp;
    }

    //移除动画
    public void RemoveShengJiDongHua(GameObject shengjidonghua)
    {
        // Removing a key that is not in the table does nothing, but the object is still destroyed.
        sjdhHash.Remove(shengjidonghua);
        Destroy(shengjidonghua);
    }
}
