// Stands in for the Unity player loop: the live objects, the lifecycle calls, coroutines, Invoke timers, end-of-frame destroys and level loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    internal static class Runtime
    {
        internal struct PendingInvoke
        {
            public MonoBehaviour target;
            public string method;
            public float due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static List<MonoBehaviour> deferredAwake;
        internal static int fixedStep;
        static float fixedTime;
        static string pendingLevel;
        static AsyncOperation pendingLoad;

        internal static IEnumerable<GameObject> SceneObjects()
        {
            return objects.Where(go => !go.IsAsset).ToList();
        }

        internal static IEnumerable<Transform> Subtree(Transform t)
        {
            yield return t;
            foreach (Transform c in t.children.ToList())
                foreach (Transform d in Subtree(c)) yield return d;
        }

        static List<MonoBehaviour> Behaviours()
        {
            return SceneObjects().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

        internal static Component NewComponent(Type type)
        {
            return (Component)Activator.CreateInstance(type, true);
        }

        // Awake runs when a behaviour is added to an active scene object, when its object becomes active,
        // or, while the host builds a scene, once the whole scene is made.
        internal static void Awaken(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb.awoken || mb.destroyed || c.gameObject.IsAsset || !c.gameObject.activeInHierarchy) return;
            if (deferredAwake != null)
            {
                if (!deferredAwake.Contains(mb)) deferredAwake.Add(mb);
                return;
            }
            mb.awoken = true;
            Messages.Call(mb, "Awake");
        }

        internal static void WakeSubtree(GameObject go)
        {
            foreach (Transform t in Subtree(go.transform))
                foreach (Component c in t.gameObject.components.ToList())
                    if (t.gameObject.activeInHierarchy) Awaken(c);
        }

        internal static void BuildScene(Action build)
        {
            List<MonoBehaviour> outer = deferredAwake;
            deferredAwake = new List<MonoBehaviour>();
            List<MonoBehaviour> made;
            try { build(); }
            finally
            {
                made = deferredAwake;
                deferredAwake = outer;
            }
            foreach (MonoBehaviour mb in made) Awaken(mb);
        }

        internal static void ScheduleDestroy(Object obj, float time)
        {
            destroys.Add(new KeyValuePair<Object, float>(obj, time));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                List<Transform> all = Subtree(go.transform).ToList();
                foreach (Transform t in all)
                    foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
                        if (mb.awoken && !mb.destroyed) Messages.Call(mb, "OnDestroy");
                go.transform.SetParentLocal(null);
                foreach (Transform t in all)
                {
                    foreach (Component c in t.gameObject.components) c.destroyed = true;
                    objects.Remove(t.gameObject);
                    t.gameObject.destroyed = true;
                }
                return;
            }
            Component comp = obj as Component;
            // Destroying a Transform is silently ignored here; Unity also keeps it but logs an
            // error.
            if (comp is Transform) return;
            if (comp != null)
            {
                MonoBehaviour mb = comp as MonoBehaviour;
                if (mb != null && mb.awoken) Messages.Call(mb, "OnDestroy");
                comp.gameObject.components.Remove(comp);
            }
            obj.destroyed = true;
        }

        internal static void LoadLevel(string name, AsyncOperation op)
        {
            pendingLevel = name;
            pendingLoad = op;
        }

        internal static void LoadLevelNow(string name)
        {
            foreach (GameObject go in SceneObjects().Where(g => g.transform.parent == null && !g.keptOnLoad))
                DestroyNow(go);
            Application.loadedLevelName = name;
            if (EngineHost.SceneBuilder != null) BuildScene(() => EngineHost.SceneBuilder(name));
        }

        internal static void RunFrame()
        {
            foreach (MonoBehaviour mb in Behaviours())
                if (mb.awoken && !mb.started && Live(mb))
                {
                    mb.started = true;
                    object r = Messages.Call(mb, "Start");
                    if (r is IEnumerator) mb.StartCoroutine((IEnumerator)r);
                }

            // Every fixed step still owed is run here with no cap; Unity limits the time one frame
            // may simulate to Time.maximumDeltaTime.
            while (fixedTime <= Time.time)
            {
                fixedStep++;
                foreach (MonoBehaviour mb in Behaviours())
                    if (mb.started && Live(mb)) Messages.Call(mb, "FixedUpdate");
                ResumeCoroutines(true);
                fixedTime += Time.fixedDeltaTime;
            }

            foreach (MonoBehaviour mb in Behaviours())
                if (mb.started && Live(mb)) Messages.Call(mb, "Update");

            foreach (PendingInvoke inv in invokes.ToList())
                if (Time.Reached(inv.due))
                {
                    invokes.Remove(inv);
                    if (!inv.target.destroyed) Messages.Call(inv.target, inv.method);
                }

            ResumeCoroutines(false);

            foreach (MonoBehaviour mb in Behaviours())
                if (mb.started && Live(mb)) Messages.Call(mb, "LateUpdate");

            foreach (KeyValuePair<Object, float> d in destroys.ToList())
                if (Time.Reached(d.Value))
                {
                    destroys.Remove(d);
                    DestroyNow(d.Key);
                }

            if (pendingLevel != null)
            {
                string name = pendingLevel;
                AsyncOperation op = pendingLoad;
                pendingLevel = null;
                pendingLoad = null;
                LoadLevelNow(name);
                if (op != null) op.Finish();
            }

            Time.Advance();
            Input.EndFrame();
        }

        static void ResumeCoroutines(bool fixedStep)
        {
            foreach (Coroutine co in coroutines.ToList())
            {
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) co.done = true;
                else if (co.Ready(fixedStep)) co.Step();
                if (co.done) coroutines.Remove(co);
            }
        }

        internal static void Reset()
        {
            foreach (GameObject go in objects.Where(g => g.transform.parent == null).ToList()) DestroyNow(go);
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            pendingLevel = null;
            pendingLoad = null;
            fixedStep = 0;
            fixedTime = 0;
        }
    }
}
