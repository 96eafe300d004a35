/*
 * Polls mouse buttons, the scroll wheel and two-finger touch each frame, and forwards them to one
 * registered MouseDelegate. Each frame reports presses first, then releases, then held buttons.
 * Each report is a bitmask in which button i sets bit i, so left and right pressed together give
 * 3.
 */
using UnityEngine;

/// <summary>
/// 鼠标分发者类
/// </summary>
public class MouseDispatcher : MonoBehaviour
{
    private MouseDelegate _delegate;
    private float lastDelta;

    /// <summary>
    /// 鼠标操作类注册鼠标分发类
    /// </summary>
    /// <param name="d"></param>
    public void registerMouseDelegate(MouseDelegate d)
    {
        // Only one delegate is kept; registering another replaces the previous one.
        _delegate = d;
    }

    void Update()
    {
        MouseUpdate();
        TouchUpdate();
    }

    /// <summary>
    /// 鼠标操作
    /// </summary>
    private void MouseUpdate()
    {
        int _mouseState = 0;
        //监听鼠标任意按键按下
        for (int i = 0; i < 3; i++)
        {
            if (Input.GetMouseButtonDown(i))
            {
                _mouseState |= 1 << (i & 31);
            }
        }
        if (_mouseState != 0 && _delegate != null)
        {
            _delegate.OnMouseButtonDown((MouseButton)_mouseState, Input.mousePosition);
        }

        _mouseState = 0;
        //监听鼠标任意按键抬起
        for (int i = 0; i < 3; i++)
        {
            if (Input.GetMouseButtonUp(i))
            {
                _mouseState |= 1 << (i & 31);
            }
        }
        if (_mouseState != 0 && _delegate != null)
            _delegate.OnMouseButtonUp((MouseButton)_mouseState, Input.mousePosition);

        _mouseState = 0;
        //监听鼠标任意按键按住
        for (int i = 0; i < 3; i++)
        {
            // GetMouseButton is also true on the press frame, so a press produces
            // OnMouseButtonDown and then OnMouseButton in the same frame.
            if (Input.GetMouseButton(i))
            {
                _mouseState |= 1 << (i & 31);
            }
        }
        if (_mouseState != 0 && _delegate != null)
        {
            _delegate.OnMouseButton((MouseButton)_mouseState, Input.mousePosition);
        }
        //监听鼠标滚轮
        if (Input.GetAxis("Mouse ScrollWheel") != 0 && _delegate != null)
        {
            _delegate.MouseScrollWeel(Input.GetAxis("Mouse ScrollWheel"));
        }
    }

    /// <summary>
    /// 多指触控
    /// </summary>
    private void TouchUpdate()
    {
        if (Input.touchCount == 2)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(1).phase == TouchPhase.Began)
            {
                // The starting finger distance is recorded whenever either finger begins, so a new
                // pinch does not jump from the last gesture's spacing.
                lastDelta = Mathf.Abs(Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position));
            }
            else
            {
                float delta = Mathf.Abs(Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position));
                if (_delegate != null)
                {
                    // The distance change is scaled by 1/100, so fingers moving from 300 to 400
                    // pixels apart report +1 as a scroll.
                    _delegate.MouseScrollWeel((delta - lastDelta) / 100);
                }
                lastDelta = delta;
            }
        }
    }
}
