// Stands in for Unity's Component and Behaviour: the parts attached to a GameObject.
namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }

        internal override string GetName() { return go.name; }
        internal override void SetName(string value) { go.name = value; }

        public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
        public Component GetComponent(string type) { return go.GetComponent(type); }
        public T GetComponentInChildren<T>() where T : Component { return go.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() where T : Component { return go.GetComponentsInChildren<T>(); }

        public Renderer renderer { get { return go.renderer; } }
        public Animation animation { get { return go.animation; } }
        public Camera camera { get { return go.camera; } }
        public Rigidbody rigidbody { get { return go.rigidbody; } }

        public void SendMessage(string methodName) { go.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { go.SendMessageUpwards(methodName, value, options); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here; unlike Unity, changing it calls no OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }
}
