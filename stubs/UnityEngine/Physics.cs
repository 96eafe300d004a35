// Stands in for Unity's physics: colliders, rigidbodies, rays and Physics.Raycast against what the host put under the pointer.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity = Vector3.zero;
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
            camera = null;
        }

        // The camera that cast the ray, if any.
        internal Camera camera;

        public Vector3 GetPoint(float distance) { return origin + direction * distance; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics
    {
        const int DefaultRaycastLayers = ~(1 << 2);

        public static bool Raycast(Ray ray)
        {
            RaycastHit hit;
            return Raycast(ray, out hit, float.PositiveInfinity, DefaultRaycastLayers);
        }

        // The host's target is what lies under the pointer in the world: rays from the main camera (or made by code) meet it
        // at its depth along the ray; rays from other cameras (the UI camera) meet nothing, the host presses UI buttons itself.
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
        {
            hit = new RaycastHit();
            GameObject target = EngineHost.RaycastTarget;
            if (target == null || !target.activeInHierarchy || (layerMask & (1 << target.layer)) == 0) return false;
            if (ray.camera != null && ray.camera != Camera.main) return false;
            hit.collider = target.GetComponent<Collider>();
            if (hit.collider == null || !hit.collider.enabled) return false;
            Vector3 d = target.transform.position - ray.origin;
            hit.distance = d.x * ray.direction.x + d.y * ray.direction.y + d.z * ray.direction.z;
            hit.point = ray.GetPoint(hit.distance);
            return hit.distance <= distance;
        }
    }

    public static class LayerMask
    {
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Ground", "Build" };

        public static int NameToLayer(string layerName) { return System.Array.IndexOf(names, layerName); }
    }
}
