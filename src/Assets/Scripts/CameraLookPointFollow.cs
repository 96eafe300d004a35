/*
 * Keeps an object inside a rectangle around zeroPoint in its parent's local space, clamping its x
 * to ±maxWeight and z to ±maxHeight each frame. Move shifts it and sets its rigidbody velocity,
 * and a clamp zeroes velocity on the clamped axis.
 */
using UnityEngine;

public class CameraLookPointContral : MonoBehaviour 
{
    /// <summary>
    /// 本地坐标当前位置
    /// </summary>
	public Vector3 localPosition
    {
        get
        {
            return transform.localPosition - zeroPoint;
        }
        set
        {
            transform.localPosition = value + zeroPoint;
        }
    }

    /// <summary>
    /// 本地坐标系当中的起始坐标位置
    /// </summary>
    public Vector3 startPoint = new Vector3(-5, 0, -5);

    /// <summary>
    /// 本地坐标系当中的零点
    /// </summary>
    public Vector3 zeroPoint = new Vector3(0, 0, 0);

    /// <summary>
    /// 最大左右偏移
    /// </summary>
    public float maxWeight = 5;

    /// <summary>
    /// 最大上下偏移
    /// </summary>
    public float maxHeight = 10;

    /// <summary>
    /// 环境摩檫力
    /// </summary>
    public float forceRate = 5;

    void Awake()
    {
        // Sets the position directly, not through localPosition, so startPoint ignores zeroPoint.
        transform.localPosition = startPoint;
    }

    void Update()
    {
        //左右偏移
        if (Mathf.Abs(localPosition.x) > maxWeight)
        {
            // Keeps the sign of x and sets its size to the limit: x = -7 with maxWeight 5 gives -7
            // / 7 * 5 = -5.
            float temp = localPosition.x / Mathf.Abs(localPosition.x) * maxWeight;
            localPosition = new Vector3(temp, localPosition.y, localPosition .z);
            // Only z velocity is kept, so y velocity is cleared as well.
            rigidbody.velocity = new Vector3(0, 0, rigidbody.velocity.z);
        }

        //上下偏移
        if (Mathf.Abs(localPosition.z) > maxHeight)
        {
            float temp = localPosition.z / Mathf.Abs(localPosition.z) * maxHeight;
            localPosition = new Vector3(localPosition.x, localPosition.y, temp);
            rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, 0);
        }
    }

    /// <summary>
    /// 移动
    /// </summary>
    /// <param name="deltaPosition"></param>
    public void Move(Vector3 deltaPosition)
    {
        localPosition += deltaPosition;
        // Replaces any earlier velocity rather than adding to it.
        rigidbody.velocity = deltaPosition * forceRate;
    }
}
