/*
 * Building whose empty Awake, Start and Update overrides stop the base versions from running; taps
 * use the base handler.
 */
using UnityEngine;

public class Alliance : BuildBaseForMyCountry
{
    protected override void Awake() { }

    protected override void Start() { }

    protected override void Update() { }

    protected override void MouseTap(Vector3 mousePosition)
    {
        base.MouseTap(mousePosition);
    }
}
