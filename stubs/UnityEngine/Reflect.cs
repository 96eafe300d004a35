// Stands in for Unity's script binding: messages called by name whatever their visibility, and game types found by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        static readonly Dictionary<Tuple<Type, string, Type>, MethodInfo> found = new Dictionary<Tuple<Type, string, Type>, MethodInfo>();

        static MethodInfo Find(Type type, string name, object arg)
        {
            Tuple<Type, string, Type> key = Tuple.Create(type, name, arg == null ? null : arg.GetType());
            MethodInfo m;
            if (!found.TryGetValue(key, out m)) found[key] = m = Lookup(type, name, arg);
            return m;
        }

        // The most derived method of that name, taking no argument or the one argument given.
        static MethodInfo Lookup(Type type, string name, object arg)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                MethodInfo[] ms = t.GetMethods(Declared).Where(m => m.Name == name).ToArray();
                MethodInfo one = ms.FirstOrDefault(m => m.GetParameters().Length == 1 &&
                    (arg == null ? !m.GetParameters()[0].ParameterType.IsValueType : m.GetParameters()[0].ParameterType.IsInstanceOfType(arg)));
                MethodInfo none = ms.FirstOrDefault(m => m.GetParameters().Length == 0);
                if (arg != null && one != null) return one;
                if (none != null) return none;
                if (one != null) return one;
            }
            return null;
        }

        internal static object Call(Component target, string name)
        {
            MethodInfo m = Find(target.GetType(), name, null);
            return m == null ? null : Invoke(m, target, null);
        }

        // As in Unity, an exception thrown by a script called from the engine is logged and the engine carries on.
        static object Invoke(MethodInfo m, Component target, object arg)
        {
            object[] args = m.GetParameters().Length == 1 ? new object[] { arg } : null;
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
                return null;
            }
        }

        internal static void Report(Exception e)
        {
            EngineHost.Exceptions.Add(e);
            Console.Error.WriteLine(e);
        }

        // Calls the method on every component of the object that has it; true when one did.
        internal static bool Send(GameObject go, string name, object arg)
        {
            if (!go.activeInHierarchy) return false;
            bool received = false;
            foreach (Component c in go.components.ToList())
            {
                if (c.destroyed) continue;
                MethodInfo m = Find(c.GetType(), name, arg);
                if (m == null) continue;
                received = true;
                object r = Invoke(m, c, arg);
                if (r is IEnumerator && c is MonoBehaviour) ((MonoBehaviour)c).StartCoroutine((IEnumerator)r);
            }
            return received;
        }
    }

    internal static class TypeIndex
    {
        static List<Type> types;
        static readonly Dictionary<Type, Type> placeholders = new Dictionary<Type, Type>();

        static List<Type> All()
        {
            if (types == null)
            {
                // The game's assembly and those it uses (EZ GUI), whether or not a script has touched them yet.
                foreach (AssemblyName name in AppDomain.CurrentDomain.Load("Assembly-CSharp").GetReferencedAssemblies())
                    AppDomain.CurrentDomain.Load(name);
                types = new List<Type>();
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    try { types.AddRange(a.GetTypes()); }
                    catch (ReflectionTypeLoadException e) { types.AddRange(e.Types.Where(t => t != null)); }
                }
            }
            return types;
        }

        internal static Type Find(string name)
        {
            return All().FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
        }

        // What the editor would have put there: T when nothing derives from it, else its one concrete subclass.
        internal static Type PlaceholderType(Type type)
        {
            Type made;
            if (placeholders.TryGetValue(type, out made)) return made;
            if (type == typeof(Transform) || !typeof(Component).IsAssignableFrom(type)) return null;
            Type[] concrete = All().Where(t => t != type && type.IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition).ToArray();
            if (concrete.Length == 0 && !type.IsAbstract) made = type;
            else if (concrete.Length == 1) made = concrete[0];
            placeholders[type] = made;
            return made;
        }
    }
}
