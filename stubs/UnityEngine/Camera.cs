// Stands in for Unity's Camera: the main camera and screen/world conversions as plain arithmetic.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5f;
        public float fieldOfView = 60f;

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

        public float aspect = (float)Screen.width / Screen.height;

        // World units per pixel at the given distance in front of the camera.
        float UnitsPerPixel(float depth)
        {
            float halfHeight = orthographic ? orthographicSize : depth * (float)Math.Tan(fieldOfView * Math.PI / 360.0);
            return 2f * halfHeight / Screen.height;
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float k = UnitsPerPixel(p.z);
            Vector3 local = new Vector3((p.x - Screen.width / 2f) * k, (p.y - Screen.height / 2f) * k, p.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float k = UnitsPerPixel(local.z);
            return new Vector3(local.x / k + Screen.width / 2f, local.y / k + Screen.height / 2f, local.z);
        }

        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 forward = transform.rotation * Vector3.forward;
            Ray ray = orthographic
                ? new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), forward)
                : new Ray(transform.position, ScreenToWorldPoint(new Vector3(p.x, p.y, 1)) - transform.position);
            ray.camera = this;
            return ray;
        }
    }

    public static class Screen
    {
        public static int width { get { return 960; } }
        public static int height { get { return 640; } }
    }
}
