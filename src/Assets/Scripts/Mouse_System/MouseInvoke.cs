/*
 * Base for scene objects that react to pointer gestures. Its private OnDown, OnMove, OnUp and
 * OnMultiTouch are found by name through SendMessageUpwards, so renaming them cuts the link. A
 * small state machine turns these raw messages into MouseDown, MouseTap, MouseDrag, MouseMove and
 * MultiTouch calls for subclasses to override.
 */
using UnityEngine;

/// <summary>
/// 鼠标操作场上物体抽象类
/// </summary>
public abstract class MouseInvoke : MonoBehaviour
{
    private bool isFocus;

    /// <summary>
    /// 设置Event状态
    /// 建筑类在地图类设置建筑对象时调用
    /// 切换场景时调用
    /// </summary>
    /// <param name="state"></param>
    public void SetEventState(EventState state)
    {
        // OnUp only reaches the object under the cursor at release. An object that is pressed but
        // released elsewhere keeps Down or Drag until this method resets it.
        curMouseInvokeState = state;
    }

    private EventState curMouseInvokeState;

    /// <summary>
    /// 按下时调用【注意：此处命名为按下的回调函数】
    /// </summary>
    /// <param name="mousePosition"></param>
    private void OnDown(Vector3 mousePosition)
    {
        isFocus = true;
        curMouseInvokeState = EventState.Down;
        //调用虚方法
        MouseDown(mousePosition);
    }

    /// <summary>
    /// 移动时调用【注意：此处命名为移动的回调函数】
    /// </summary>
    /// <param name="mousePosition"></param>
    private void OnMove(Vector3 mousePosition)
    {
        isFocus = true;
        // A move after a press becomes a drag, and a move from Free becomes MouseMove. In Multi or
        // any other state, the move is ignored.
        switch (curMouseInvokeState)
        {
            case EventState.Free:
                //从待机状态到移动
                curMouseInvokeState = EventState.Move;
                MouseMove(mousePosition);
                break;
            case EventState.Down:
                //从Down状态变成拖动
                curMouseInvokeState = EventState.Drag;
                MouseDrag(mousePosition);
                break;
            case EventState.Move:
                MouseMove(mousePosition);
                break;
            case EventState.Drag:
                MouseDrag(mousePosition);
                break;
            //上面四种状态没有则进行匹配default 本函数中如果是Up状态则无操作
            default:
                break;
        }
    }

    /// <summary>
    /// 抬起时调用【注意：此处命名为抬起的回调函数】
    /// </summary>
    /// <param name="mousePosition"></param>
    private void OnUp(Vector3 mousePosition)
    {
        isFocus = true;
        // A release that is still in Down means no move came between press and release; this is
        // the only path to MouseTap.
        switch (curMouseInvokeState)
        {
            case EventState.Free:
                //空闲到Up是可以的 代表鼠标点击屏幕另外的地方 此时调用Move回调函数
                MouseMove(mousePosition);
                break;
            case EventState.Down:
                MouseTap(mousePosition);//抬起的回调函数
                break;
            case EventState.Move:
                MouseMove(mousePosition);
                break;
            case EventState.Drag:
                MouseDrag(mousePosition);
                break;
            default:
                break;
        }
        //只要鼠标Up就设置状态为空闲
        curMouseInvokeState = EventState.Free;
    }

    /// <summary>
    /// 多指触控
    /// </summary>
    /// <param name="deltaDis"></param>
    private void OnMultiTouch(float deltaDis)
    {
        isFocus = true;
        // Multi makes later OnMove messages do nothing until an OnUp returns the state to Free.
        curMouseInvokeState = EventState.Multi;
        MultiTouch(deltaDis);
    }

    /// <summary>
    /// 虚函数 按下回调函数——基类没有回调函数——但是留下虚函数 给建筑类使用
    /// </summary>
    /// <param name="mousePosition"></param>
    protected virtual void MouseDown(Vector3 mousePosition) { }

    protected virtual void MouseTap(Vector3 mousePosition) { }

    protected virtual void MouseDrag(Vector3 mousePosition) { }

    protected virtual void MouseMove(Vector3 mousePosition) { }

    protected virtual void MultiTouch(float deltaDis) { }

    protected virtual void ExitFocus() { }
}
