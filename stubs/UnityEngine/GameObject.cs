// Stands in for Unity's GameObject: components, hierarchy activity, tags, layers, SendMessage and the Find family.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        readonly Transform ownTransform;
        bool activeFlag = true;
        internal bool keptOnLoad;
        internal bool editorMade;
        internal bool asset;

        /// <summary>
        /// A plain field here accepts any string; Unity throws when an undefined tag is assigned.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            this.asset = asset;
            ownTransform = new Transform();
            Attach(ownTransform);
            Runtime.objects.Add(this);
        }

        public Transform transform { get { return ownTransform; } }
        public GameObject gameObject { get { return this; } }

        // Prefab assets (what Resources.Load returns) are not in the scene: no lifecycle, not found by Find.
        internal bool IsAsset { get { return transform.root.gameObject.asset; } }

        internal bool activeSelf { get { return activeFlag; } }

        public bool activeInHierarchy
        {
            get { return activeFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeFlag = value;
            if (value && activeInHierarchy) Runtime.WakeSubtree(this);
        }

        internal void Attach(Component c)
        {
            c.go = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = Runtime.NewComponent(type);
            Attach(c);
            if (editorMade) Serializer.FillEditorDefaults(c);
            Runtime.Awaken(c);
            return c;
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            // On an editor-made object, a missing component can be created and added from
            // TypeIndex's placeholder type; Unity's GetComponent returns null instead.
            if (editorMade)
            {
                Type made = TypeIndex.PlaceholderType(type);
                if (made != null) return AddComponent(made);
            }
            return null;
        }

        public Component GetComponent(string type)
        {
            Type t = TypeIndex.Find(type);
            return t == null ? null : GetComponent(t);
        }

        public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

        public T GetComponentInChildren<T>() where T : Component
        {
            foreach (Transform t in Runtime.Subtree(transform))
                if (t.gameObject.activeInHierarchy)
                    foreach (Component c in t.gameObject.components)
                        if (c is T) return (T)c;
            return null;
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (Transform t in Runtime.Subtree(transform))
                if (t.gameObject.activeInHierarchy)
                    found.AddRange(t.gameObject.components.OfType<T>());
            return found.ToArray();
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Messages.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            for (Transform t = transform; t != null; t = t.parent)
                received |= Messages.Send(t.gameObject, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // A plain name matches an object's name; a path "A/B" matches the end of an object's path from its root.
        public static GameObject Find(string name)
        {
            bool fromRoot = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject go in Runtime.SceneObjects())
                if (go.activeInHierarchy && PathEndsWith(go.transform, parts, fromRoot)) return go;
            return null;
        }

        static bool PathEndsWith(Transform t, string[] parts, bool fromRoot)
        {
            for (int i = parts.Length - 1; i >= 0; i--, t = t.parent)
                if (t == null || t.name != parts[i]) return false;
            return !fromRoot || t == null;
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Runtime.SceneObjects().FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);
        }
    }
}
