// Stands in for the Unity player's side of the engine: what the host (the start, tests) drives.
//
// EngineHost API:
//   SceneBuilder      Action<string>: called with the level name when a level loads, after the old roots are destroyed.
//                     Objects made inside it get Awake once it returns, as when Unity loads a scene.
//   RunFrame()        one frame: pending Start, FixedUpdate steps, Update, Invoke timers, coroutines, LateUpdate,
//                     end-of-frame destroys and level loads; then the clock advances 1/30 s and the frame's input is cleared.
//   Reset()           destroys everything (kept roots too) and clears PlayerPrefs (kept in memory only again), level name,
//                     time, input and loaded assets.
//   KeepPlayerPrefsIn(file)  PlayerPrefs are what the file holds and are written to it on each change, as a phone keeps
//                     them from one start to the next; null keeps them in memory only.
//   ResourcesPath     folder holding the <path>.prefab views; default <app folder>/Resources.
//   MarkEditorMade(go)  go and its current subtree stand for editor-made objects (DESIGN.md): transform.Find makes missing
//                     children, GetComponent adds the clear choice, public string/array/List fields start empty.
//                     Outside the scene builder, mark before adding components so the defaults are in before Awake.
//   AllObjects        every live scene object, inactive ones included.
//   SetMouse(position, button0Down), PressKey(key), SetAxis(name, value): input for the coming frame.
//   RaycastTarget     what Physics.Raycast hits while set: rays from Camera.main (or made by code) meet it when the mask
//                     allows its layer (LayerMask.NameToLayer: Ground 8, Build 9); rays from other cameras meet nothing.
//   Exceptions        what scripts threw into the engine (Awake, Start, Update, coroutines, Invoke, SendMessage...):
//                     logged to standard error and kept here, as Unity logs them and goes on.
//   QuitRequested: whether Application.Quit was called.
//   Cameras are orthographic, size 5, for the conversions; the screen is Screen.width x Screen.height (960 x 640).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static Action<string> SceneBuilder;
        public static string ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
        public static GameObject RaycastTarget;
        public static readonly List<Exception> Exceptions = new List<Exception>();

        public static void RunFrame() { Runtime.RunFrame(); }

        public static void Reset()
        {
            Runtime.Reset();
            Resources.UnloadUnusedAssets();
            PlayerPrefs.KeepIn(null);
            Application.loadedLevelName = "";
            Application.quitRequested = false;
            Time.Reset();
            Input.Reset();
            RaycastTarget = null;
            Exceptions.Clear();
        }

        public static void KeepPlayerPrefsIn(string file) { PlayerPrefs.KeepIn(file); }

        public static void MarkEditorMade(GameObject go)
        {
            foreach (Transform t in Runtime.Subtree(go.transform))
            {
                t.gameObject.editorMade = true;
                foreach (Component c in t.gameObject.components) Serializer.FillEditorDefaults(c);
            }
        }

        public static IEnumerable<GameObject> AllObjects { get { return Runtime.SceneObjects(); } }

        public static void SetMouse(Vector3 position, bool button0Down)
        {
            Input.mouse = position;
            Input.buttonNow = button0Down;
        }

        public static void PressKey(KeyCode key) { Input.keys.Add(key); }

        public static void SetAxis(string axisName, float value) { Input.axes[axisName] = value; }

        public static bool QuitRequested { get { return Application.quitRequested; } }
    }
}
