/*
 * Shows short-lived popup labels under one GMLog object. The static CreatGMLog overloads go
 * through Instance, so Awake must have run first. Each overload obtains a label, sets its text or
 * colour, and starts GMLogAni, which plays a scale animation from 0.7 to full size and destroys
 * the label three seconds later. m_go tracks the latest label, so a new single label destroys it
 * early.
 */
using UnityEngine;
using System.Collections;

public class GMLog : MonoBehaviour
{
    GameObject m_go;

    public static GMLog Instance;
	private void Awake()
    {
        Instance = this;
    }

    private void Update()
    {

    }
    //参数：GameObject gObject 控制大小的父物件，来保证Label大小的正确性
    public static void CreatGMLog(GameObject gObject)
    {
        // Adopts the given object as it is, reparenting it here at the local origin.
        Instance.ShowGMLog(gObject);
    }

    //参数：GameObject gObject 控制大小的父物件，来保证Label大小的正确性；string msg 错误信息
    public static void CreatGMLog(GameObject gObject, string msg)
    {
        Instance.ShowGMLog(gObject, msg);
    }

    //参数：string msg 错误信息, CLUILabel.Enum_NormalColor colorEnum 字体颜色（默认黄色）, float durationTime 动画时长
    public static void CreatGMLog(string msg, [System.Runtime.InteropServices.Optional]
                                                [System.Runtime.InteropServices.DefaultParameterValue(CLUILabel.Enum_NormalColor.Huang)]
                                                    CLUILabel.Enum_NormalColor colorEnum, float durationTime = 0.2f)
    {
        // Each call clones a fresh NormalLabel under this object. Its colour defaults to Huang.
        GameObject goTmp = GUIUtils.LoadAndCloneUI("UIPrefabs/NormalLabel", Instance.transform);
        goTmp.GetComponent<MiaoBianLabel>().NormalColor = colorEnum;
        Instance.ShowGMLog(goTmp, msg, durationTime);
    }

    //参数：string[] msg 错误信息, int nMsgNum msg中的元素个数, int nWidth 每条信息的间距, CLUILabel.Enum_NormalColor colorEnum 字体颜色（默认白色）
    public static void CreatGMLog(string[] msg, int nMsgNum, int nWidth, [System.Runtime.InteropServices.Optional]
                                                                                [System.Runtime.InteropServices.DefaultParameterValue(CLUILabel.Enum_NormalColor.baise)]
                                                                                    CLUILabel.Enum_NormalColor colorEnum)
    {
        for (int i = 0; i < nMsgNum; i++)
        {
            GameObject goTmp = GUIUtils.LoadAndCloneUI("UIPrefabs/NormalLabel", Instance.transform);
            goTmp.GetComponent<MiaoBianLabel>().NormalColor = colorEnum;
            // Integer division centres the lines: with nMsgNum 3 and nWidth 20 the y shifts are
            // -20, 0 and 20; with 4 messages they are -40, -20, 0 and 20.
            Instance.ShowGMLog(goTmp, msg[i], nWidth * (i - nMsgNum / 2));
        }
    }


    public void CreatShengJiTiShi()
    {
        GameObject goTmp = GUIUtils.LoadAndCloneUI("UIPrefabs/ShengJiTiShi", Instance.transform);
        // This tip is not stored in m_go, so a later label never cuts it short.
        StartCoroutine(GMLogAni(goTmp));
    }

    private void ShowGMLog(GameObject gObject)
    {
        // Destroying the previous label first keeps only one such label on screen.
        if (m_go != null)
            Destroy(m_go);

        m_go = gObject;

        gObject.transform.parent = transform;
        gObject.transform.localPosition = Vector3.zero;
		StartCoroutine(GMLogAni(gObject));
    }

    private void ShowGMLog(GameObject gObject, string msg,float durationTime=0.2f)
    {
        if (m_go != null)
            Destroy(m_go);

        m_go = gObject;
        gObject.GetComponent<MiaoBianLabel>().Text = msg;
		StartCoroutine(GMLogAni(gObject,durationTime));
    }

    private void ShowGMLog(GameObject gObject, string msg, int nPositionY)
    {
        // Replaces m_go without destroying it, so all lines from one call stay visible together.
        // Only the last line can be cut short by a later single label.
        m_go = gObject;
        gObject.GetComponent<MiaoBianLabel>().Text = msg;
        StartCoroutine(GMLogAni(gObject));
        gObject.transform.position = new Vector3(gObject.transform.position.x, gObject.transform.position.y + nPositionY, gObject.transform.position.z);
    }

    IEnumerator GMLogAni(GameObject gObject,float durationTime=0.2f)
    {
        GUIUtils.PlayAnimation(
            gObject,
            EZAnimation.ANIM_TYPE.Scale,
            0,
            durationTime,
            EZAnimation.EASING_TYPE.CubicIn,
            Vector3.one * 0.7f,
            Vector3.one);
        // The lifetime is three seconds whatever durationTime is.
        yield return new WaitForSeconds(3f);
        Destroy(gObject);
    }

}
