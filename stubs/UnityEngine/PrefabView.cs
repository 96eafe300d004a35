// Stands in for Unity's prefab assets: builds a prefab from its plain-text view (shared/DESIGN.md "Prefab views"), or a blank one.
//
// One object a line: its path from the root ("." is the root), then component class names, each followed by
// field=value pairs for it (pairs before any component set its Transform's fields).
// Values: numbers, enum names, x,y,z for vectors, and a path in the prefab for a reference to a component.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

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
            // Without a matching file this still returns an object, blank but for the
            // MonoBehaviour whose class is named like the prefab if there is one, where Unity
            // would find no asset.
            if (file == null)
            {
                Type script = TypeIndex.Find(name);
                if (script != null && typeof(MonoBehaviour).IsAssignableFrom(script)) root.AddComponent(script);
                return root;
            }
            List<Action> references = new List<Action>();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] tokens = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                Transform at = Child(root, tokens[0]);
                object target = at;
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
                    Set(target, token.Substring(0, eq), token.Substring(eq + 1), root, references);
                }
            }
            foreach (Action link in references) link();
            return root;
        }

        // Resources paths are case-insensitive.
        static string FindFile(string path)
        {
            string dir = EngineHost.ResourcesPath;
            string wanted = (path + ".prefab").Replace('\\', '/');
            return Directory.EnumerateFiles(dir, "*.prefab", SearchOption.AllDirectories)
                .FirstOrDefault(f => string.Equals(Path.GetRelativePath(dir, f).Replace('\\', '/'), wanted, StringComparison.OrdinalIgnoreCase));
        }

        static Transform Child(GameObject root, string path)
        {
            return path == "." ? root.transform : root.transform.Find(path);
        }

        static void Set(object target, string member, string text, GameObject root, List<Action> references)
        {
            FieldInfo field = FindField(target.GetType(), member);
            if (field == null) throw new InvalidDataException("no field " + member + " on " + target.GetType().Name);
            if (typeof(Object).IsAssignableFrom(field.FieldType))
                references.Add(() => field.SetValue(target, Child(root, text).gameObject.GetComponent(field.FieldType)));
            else
                field.SetValue(target, Parse(text, field.FieldType));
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

        static object Parse(string text, Type type)
        {
            if (type.IsEnum) return Enum.Parse(type, text);
            if (type == typeof(Vector3))
            {
                float[] n = text.Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                return new Vector3(n[0], n[1], n[2]);
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
