// Stands in for Unity's prefab assets: builds a prefab from its plain-text view (shared/DESIGN.md "Prefab views"), or a blank one.
//
// One object a line: its path from the root ("." is the root), then component class names, each followed by
// field=value pairs for it (pairs before any component set the GameObject's or its Transform's members).
// Values: text (in "quotes" when it holds spaces), numbers, true/false, enum names, x,y[,z[,w]] for vectors and colours,
// a,b,c for arrays, and a path in the prefab for a reference to its GameObject, Transform or component.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    internal static class PrefabView
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static GameObject Load(string path, string name)
        {
            GameObject root = new GameObject(name, true);
            root.editorMade = true;
            string file = FindFile(path);
            if (file == null)
            {
                Type script = TypeIndex.Find(name);
                if (script != null && typeof(MonoBehaviour).IsAssignableFrom(script)) root.AddComponent(script);
                return root;
            }
            List<Action> references = new List<Action>();
            foreach (string line in File.ReadAllLines(file))
            {
                List<string> tokens = Regex.Matches(line, "[^\\s\"=]+=\"[^\"]*\"|\"[^\"]*\"|\\S+").Cast<Match>().Select(m => m.Value).ToList();
                if (tokens.Count == 0 || tokens[0].StartsWith("#")) continue;
                Transform at = tokens[0] == "." ? root.transform : root.transform.Find(tokens[0]);
                object target = at.gameObject;
                foreach (string token in tokens.Skip(1))
                {
                    int eq = token.IndexOf('=');
                    if (eq < 0)
                    {
                        Type type = TypeIndex.Find(token);
                        if (type == null) throw new InvalidDataException(file + ": no component class " + token);
                        target = at.gameObject.AddComponent(type);
                        continue;
                    }
                    Set(target, at, token.Substring(0, eq), token.Substring(eq + 1).Trim('"'), root, references);
                }
            }
            foreach (Action link in references) link();
            return root;
        }

        // Resources paths are case-insensitive.
        static string FindFile(string path)
        {
            string dir = EngineHost.ResourcesPath;
            if (!Directory.Exists(dir)) return null;
            string wanted = (path + ".prefab").Replace('\\', '/');
            return Directory.EnumerateFiles(dir, "*.prefab", SearchOption.AllDirectories)
                .FirstOrDefault(f => string.Equals(Path.GetRelativePath(dir, f).Replace('\\', '/'), wanted, StringComparison.OrdinalIgnoreCase));
        }

        static void Set(object target, Transform at, string member, string text, GameObject root, List<Action> references)
        {
            object owner = target;
            FieldInfo field = FindField(owner.GetType(), member);
            PropertyInfo prop = field == null ? owner.GetType().GetProperty(member, Members) : null;
            if (field == null && prop == null && target is GameObject)
            {
                owner = at;
                field = FindField(typeof(Transform), member);
                prop = field == null ? typeof(Transform).GetProperty(member, Members) : null;
            }
            if (field == null && prop == null) throw new InvalidDataException("no member " + member + " on " + target.GetType().Name);
            Type type = field != null ? field.FieldType : prop.PropertyType;
            Action<object> assign = v => { if (field != null) field.SetValue(owner, v); else prop.SetValue(owner, v); };
            if (typeof(Object).IsAssignableFrom(type))
                references.Add(() => assign(Reference(root, text, type)));
            else
                assign(Parse(text, type));
        }

        static FieldInfo FindField(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            return null;
        }

        static object Reference(GameObject root, string path, Type type)
        {
            Transform t = path == "." ? root.transform : root.transform.Find(path);
            if (type == typeof(GameObject)) return t.gameObject;
            if (type == typeof(Transform)) return t;
            return t.gameObject.GetComponent(type);
        }

        static object Parse(string text, Type type)
        {
            if (type == typeof(string)) return text;
            if (type.IsEnum) return Enum.Parse(type, text, true);
            float[] n = type.IsValueType && type.Assembly == typeof(Object).Assembly
                ? text.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray() : null;
            if (type == typeof(Vector3)) return new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0);
            if (type == typeof(Vector2)) return new Vector2(n[0], n[1]);
            if (type == typeof(Color)) return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1);
            if (type.IsArray)
            {
                string[] parts = text.Length == 0 ? new string[0] : text.Split(',');
                Array a = Array.CreateInstance(type.GetElementType(), parts.Length);
                for (int i = 0; i < parts.Length; i++) a.SetValue(Parse(parts[i], type.GetElementType()), i);
                return a;
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
