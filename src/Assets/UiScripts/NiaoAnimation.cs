/*
 * Moves this object 3 units along local x each physics step and snaps it to the local origin once
 * x passes 1000.
 */
using UnityEngine;

public class NiaoAnimation : MonoBehaviour 
{
    void FixedUpdate()
    {
        transform.localPosition += new Vector3(3, 0, 0);
        if (transform.localPosition.x > 1000)
            transform.localPosition = Vector3.zero;
    }
}
