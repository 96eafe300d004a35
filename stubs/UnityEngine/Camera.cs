// Stands in for Unity's Camera: the main camera and screen/world conversions as plain arithmetic.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        // Every camera is orthographic, 5 world units from the centre of the screen to its top.
        const float OrthographicSize = 5f;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in Runtime.SceneObjects())
                    if (go.tag == "MainCamera" && go.activeInHierarchy)
                    {
                        Camera c = go.components.OfType<Camera>().FirstOrDefault(k => k.enabled);
                        if (c != null) return c;
                    }
                return null;
            }
        }

        public static Camera mainCamera { get { return main; } }

        /// <summary>
        /// Computed once per camera here; Unity's aspect follows the screen unless assigned.
        /// </summary>
        public float aspect = (float)Screen.width / Screen.height;

        static float UnitsPerPixel { get { return 2f * OrthographicSize / Screen.height; } }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float k = UnitsPerPixel;
            Vector3 local = new Vector3((p.x - Screen.width / 2f) * k, (p.y - Screen.height / 2f) * k, p.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float k = UnitsPerPixel;
            return new Vector3(local.x / k + Screen.width / 2f, local.y / k + Screen.height / 2f, local.z);
        }

        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 forward = transform.rotation * Vector3.forward;
            Ray ray = new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), forward);
            ray.camera = this;
            return ray;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 960 by 640 here; Unity reports the real screen size.
        /// </summary>
        public static int width { get { return 960; } }
        public static int height { get { return 640; } }
    }
}
