using UnityEngine;

public class AspectSettingForCamera : MonoBehaviour
{
    /// <summary>
    /// 显示的宽
    /// </summary>
    public float width;

    /// <summary>
    /// 显示的高
    /// </summary>
    public float height;

    void Awake()
    {
        // Example: 960 by 640 gives 1.5. height must not be 0.
        camera.aspect = width / height;
    }
}
