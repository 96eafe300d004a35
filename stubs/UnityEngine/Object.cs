// Stands in for Unity's UnityEngine.Object: names, Destroy at the end of the frame, Instantiate, DontDestroyOnLoad, Unity's null semantics.
namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        internal int id = ++nextId;
        internal bool destroyed;
        string objectName = "";

        public string name
        {
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName() { return objectName; }
        internal virtual void SetName(string value) { objectName = value; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (obj != null) Runtime.ScheduleDestroy(obj, Time.time + t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // Given a child object, this stub keeps its whole root; Unity keeps only root objects,
            // or components on root objects, and warns otherwise.
            if (go != null) go.transform.root.gameObject.keptOnLoad = true;
        }

        // The game instantiates GameObjects only.
        public static Object Instantiate(Object original) { return Cloner.Clone((GameObject)original); }

        internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other)
        {
            if (other == null) return destroyed;
            return ReferenceEquals(this, other) || (destroyed && other is Object && ((Object)other).destroyed);
        }

        public override int GetHashCode() { return id; }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
    }
}
