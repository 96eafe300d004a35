// Stands in for Unity's serializer: Instantiate's deep clone (references inside the clone remapped) and the defaults the editor leaves in fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Serializer
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Assembly engine = typeof(Object).Assembly;

        // The fields Unity copies: engine state, and the game's public or [SerializeField] fields of types it can store.
        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (Type t = type; t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Declared))
                {
                    if (t == typeof(MonoBehaviour)) continue;
                    if (f.IsInitOnly || f.IsLiteral) continue;
                    if (t.Assembly == engine) { yield return f; continue; }
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || !Storable(f.FieldType)) continue;
                    yield return f;
                }
        }

        static bool Storable(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && Storable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Storable(t.GetGenericArguments()[0]);
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.Assembly == engine && t.IsValueType) return true;
            return !t.IsInterface && !t.IsAbstract && !t.IsGenericType && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t);
        }

        internal static object Copy(object v, Dictionary<Object, Object> map)
        {
            // A null field stays null in the clone; Unity's serializer puts a new instance into a
            // null field of a [Serializable] class type.
            if (v == null || v is string || v.GetType().IsValueType) return v;
            Object o = v as Object;
            if (o != null) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            Array a = v as Array;
            if (a != null)
            {
                Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(Copy(a.GetValue(i), map), i);
                return copy;
            }
            IList list = v as IList;
            if (list != null)
            {
                IList copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (object item in list) copy.Add(Copy(item, map));
                return copy;
            }
            object inner = Activator.CreateInstance(v.GetType(), true);
            CopyFields(v, inner, map);
            return inner;
        }

        internal static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in Fields(from.GetType()))
                f.SetValue(to, Copy(f.GetValue(from), map));
        }

        // What Unity's serializer leaves in the game's public fields of an editor-made component.
        internal static void FillEditorDefaults(Component c)
        {
            foreach (FieldInfo f in Fields(c.GetType()))
            {
                if (f.DeclaringType.Assembly == engine || f.GetValue(c) != null) continue;
                // Only strings, arrays and lists get a default here; Unity also fills null fields
                // of [Serializable] class types with new instances.
                if (f.FieldType == typeof(string)) f.SetValue(c, "");
                else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
            }
        }
    }

    internal static class Cloner
    {
        internal static GameObject Clone(GameObject source)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(source.transform, null, map);
            clone.name = source.name + "(Clone)";
            clone.transform.localPosition = source.transform.position;
            clone.transform.localRotation = source.transform.rotation;
            foreach (KeyValuePair<Object, Object> pair in map.ToList())
                if (pair.Key is Component && !(pair.Key is Transform))
                    Serializer.CopyFields(pair.Key, pair.Value, map);
            Runtime.WakeSubtree(clone);
            return clone;
        }

        static GameObject CloneTree(Transform t, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject from = t.gameObject;
            GameObject to = new GameObject(from.name, false);
            to.tag = from.tag;
            to.layer = from.layer;
            to.editorMade = from.editorMade;
            if (!from.activeSelf) to.SetActive(false);
            to.transform.SetParentLocal(parent);
            to.transform.localPosition = t.localPosition;
            to.transform.localRotation = t.localRotation;
            to.transform.localScale = t.localScale;
            map[from] = to;
            map[t] = to.transform;
            foreach (Component c in from.components)
            {
                if (c is Transform) continue;
                Component made = Runtime.NewComponent(c.GetType());
                to.Attach(made);
                map[c] = made;
            }
            foreach (Transform child in t.children) CloneTree(child, to.transform, map);
            return to;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
}
