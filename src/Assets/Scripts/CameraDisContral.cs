// Stands in for the main camera's script the scenes carried (SendMessage "SetDeltaDis" from the wheel, the pinch and the fight): the camera moves that far back along its line of sight, its local z under the point it looks from.
using UnityEngine;

public class CameraDisContral : MonoBehaviour
{
    void SetDeltaDis(float deltaDis)
    {
        transform.localPosition -= new Vector3(0, 0, deltaDis);
    }

    void SetDeltaDis(int deltaDis)
    {
        SetDeltaDis((float)deltaDis);
    }
}
