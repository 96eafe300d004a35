// Stands in for Unity's Resources: case-insensitive asset paths; prefabs from the .prefab views or blank, placeholder textures.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            bool prefab = systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(GameObject);
            string key = (prefab ? "GameObject" : systemTypeInstance.Name) + ":" + path.ToLowerInvariant();
            Object asset;
            if (loaded.TryGetValue(key, out asset) && asset != null) return asset;
            string last = path.Substring(path.LastIndexOf('/') + 1);
            // Any type other than Object or GameObject gets a new blank 64 x 64 Texture2D whatever
            // the path, where Unity gives null when no asset is there.
            if (prefab)
                asset = PrefabView.Load(path, last);
            else
                asset = new Texture2D(64, 64);
            asset.name = last;
            loaded[key] = asset;
            return asset;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            loaded.Clear();
            AsyncOperation op = new AsyncOperation();
            op.Finish();
            return op;
        }
    }
}
