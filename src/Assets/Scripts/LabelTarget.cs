/*
 * Pins target over this object each time an object renders: it projects this object's position
 * through the main camera, then back through 3DLabelCamera.
 */
using UnityEngine;

public class LabelTarget : MonoBehaviour 
{
    Camera labelCamera;
    public Transform target;               //头顶显示名字的地址信息

    void Awake()
    {
        labelCamera = GameObject.Find("3DLabelCamera").GetComponent<Camera>();
    }

    void OnRenderObject()
    {
        Vector3 v3_1 = Camera.mainCamera.WorldToScreenPoint(transform.position);
        // The z value 800 sets how far in front of labelCamera the target is placed.
        target.position = labelCamera.ScreenToWorldPoint(new Vector3(v3_1.x, v3_1.y, 800));
    }

    public void SetText(string msg)
    {
        target.GetComponent<SpriteText>().Text = msg;
    }
}
