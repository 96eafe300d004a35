/*
 * Declares mouse-button values 1, 2 and 4, and a callback interface for button down, up, held and
 * scroll-wheel delta.
 */
using UnityEngine;

public enum MouseButton
{ 
    LEFT_BUTTON   = 0x1, 
    RIGHT_BUTTON  = 0x2,
    MIDDLE_BUTTON = 0x4,
}


public interface MouseDelegate
{

    void OnMouseButtonDown(MouseButton button, Vector3 mousePosition);  
    void OnMouseButtonUp(MouseButton button, Vector3 mousePosition);    
    void OnMouseButton(MouseButton button, Vector3 mousePosition); 
    void MouseScrollWeel(float delta);
}
