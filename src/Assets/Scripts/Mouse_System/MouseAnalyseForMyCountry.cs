/*
 * Turns the dispatcher's mouse callbacks into OnDown, OnMove and OnUp messages, sent up the
 * hierarchy of the Ground or Build collider under the cursor. Scroll becomes a camera distance
 * change. Awake registers this class with the MouseDispatcher. A left press starts a gesture
 * unless the UI camera's ray hits something. Holding past a distance threshold, or holding once
 * already moving, sends moves, and any button release ends the gesture.
 */
using UnityEngine;

/// <summary>
/// 己方枫景界面 鼠标操作解析类
/// </summary>
public class MouseAnalyseForMyCountry : MonoBehaviour, MouseDelegate
{
    #region 参量
    private MouseState mousestate;
    /// <summary>
    /// Compared with Vector3.Distance rather than a squared distance, so it works as a plain
    /// 25-unit screen threshold: moving from (100,100) to (120,116) is about 25.6 and starts a
    /// move.
    /// </summary>
    private const float DeltaSqrDistance = 25;

    public MouseDispatcher mouseDispatcher;

    private Vector3 lastPosition;

    /// <summary>
    /// 射线投射层
    /// </summary>
    private int invokeLayer;

    /// <summary>
    /// 上一次鼠标的点击位置！
    /// </summary>
    public Vector3 LastPosition
    {
        get { return lastPosition; }
    }
    #endregion

    private enum MouseState
    {
        Down,
        Move,
        Up
    }

    #region 初始化
    void Awake()
    {
        if (mouseDispatcher != null)
        {
            mouseDispatcher.registerMouseDelegate(this);
        }
        //射线投射层
        invokeLayer = 1 << LayerMask.NameToLayer("Ground") | 1 << LayerMask.NameToLayer("Build");
        mousestate = MouseState.Up;
    }
    #endregion

    #region 鼠标操作 实现MouseDelegate接口
    /// <summary>
    /// 鼠标任意按键按下方法
    /// </summary>
    /// <param name="button"></param>
    /// <param name="mousePosition"></param>
    public void OnMouseButtonDown(MouseButton button, Vector3 mousePosition)
    {
        //整实现左键的操作
        if (button == MouseButton.LEFT_BUTTON)  OnMouseLeftButton(mousePosition);
    }

    private void OnMouseLeftButton(Vector3 mousePosition)
    {
        //点在UI上则不处理场景
        Ray ray = GameObject.FindWithTag("UICamera").camera.ScreenPointToRay(mousePosition);
        // This raycast tests all layers. Any hit returns before lastPosition and the state are
        // updated, so a press on the UI leaves the scene untouched.
        if (Physics.Raycast(ray))
        {
            return;
        }
        ray = Camera.main.ScreenPointToRay(mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 1000, invokeLayer))
        {
            hit.collider.SendMessageUpwards("OnDown", mousePosition, SendMessageOptions.DontRequireReceiver);
        }
        lastPosition = mousePosition;
        mousestate = MouseState.Down;
    }

    /// <summary>
    /// 鼠标任意按键按住方法
    /// </summary>
    /// <param name="button"></param>
    /// <param name="mousePosition"></param>
    public void OnMouseButton(MouseButton button, Vector3 mousePosition)
    {
        //如果鼠标在移动或者
        if (mousestate == MouseState.Move || (button == MouseButton.LEFT_BUTTON && Vector3.Distance(mousePosition, lastPosition) > DeltaSqrDistance))
        {
            OnMouseMove(mousePosition);
        }
    }

    public void OnMouseMove(Vector3 mousePosition)
    {
        Ray ray = Camera.main.ScreenPointToRay(mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 1000, invokeLayer))
        {
            hit.collider.SendMessageUpwards("OnMove", mousePosition, SendMessageOptions.DontRequireReceiver);
        }
        lastPosition = mousePosition;
        mousestate = MouseState.Move;
    }

    /// <summary>
    /// 鼠标任意按键抬起方法
    /// </summary>
    /// <param name="button"></param>
    /// <param name="mousePosition"></param>
    public void OnMouseButtonUp(MouseButton button, Vector3 mousePosition)
    {
        // Runs for any released button and without the UI check, so releasing over the scene after
        // a UI press still delivers OnUp.
        Ray ray = Camera.main.ScreenPointToRay(mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 1000, invokeLayer))
        {
            hit.collider.SendMessageUpwards("OnUp", mousePosition, SendMessageOptions.DontRequireReceiver);
        }
        mousestate = MouseState.Up;
    }

    /// <summary>
    /// 鼠标滚轮滚动
    /// </summary>
    /// <param name="delta"></param>
    public void MouseScrollWeel(float delta)
    {
        // Negated, so wheel-up and fingers spreading apart produce a negative SetDeltaDis value.
        Camera.mainCamera.SendMessage("SetDeltaDis", -delta);
    }
    #endregion
}
